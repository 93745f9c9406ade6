/*
 * Shows the anchors of the Locate service, each with the name of its area, and keeps them current
 * like GetAreasControl does for areas: the lists are loaded on Loaded, and the six Locate events
 * patch them in place on the UI thread. A row is edited in place (Edit), then posted or updated
 * (Save), or given up (Cancel); "Add anchor" appends a draft whose id is typed in.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Newtonsoft.Json;
using s_center2.u_Locate;

namespace s_center2.ui
{
    public sealed partial class GetAnchorsControl : UserControl, IWidgetContent
    {
        private Locate locate;

        /// <summary>
        /// The stored values of the anchors being edited, put back on Cancel.
        /// </summary>
        private readonly Dictionary<Anchor, Anchor> stored = new();

        public GetAnchorsControl()
        {
            InitializeComponent();
            Anchors = new ObservableCollection<Anchor>();
            Areas = new ObservableCollection<Area>();
            Loaded += OnLoad;
        }

        public IProduct Product
        {
            get => locate;
            set
            {
                locate = value as Locate;
                if (locate == null) return;
                locate.AnchorsCreate += OnAnchorReceived;
                locate.AnchorsUpdate += OnAnchorReceived;
                locate.AnchorDelete += OnAnchorDelete;
                locate.AreasCreate += OnAreaReceived;
                locate.AreasUpdate += OnAreaReceived;
                locate.AreaDelete += OnAreaDelete;
            }
        }

        public IServiceCollection Services { get; set; }

        /// <summary>
        /// The Locate product this list belongs to.
        /// </summary>
        public string Id => locate?.Id;

        public ObservableCollection<Anchor> Anchors
        {
            get => (ObservableCollection<Anchor>)GetValue(AnchorsProperty);
            set => SetValue(AnchorsProperty, value);
        }

        public static readonly DependencyProperty AnchorsProperty =
            DependencyProperty.Register("Anchors",
                typeof(ObservableCollection<Anchor>), typeof(GetAnchorsControl),
                new PropertyMetadata(null));

        public ObservableCollection<Area> Areas
        {
            get => (ObservableCollection<Area>)GetValue(AreasProperty);
            set => SetValue(AreasProperty, value);
        }

        public static readonly DependencyProperty AreasProperty =
            DependencyProperty.Register("Areas",
                typeof(ObservableCollection<Area>), typeof(GetAnchorsControl),
                new PropertyMetadata(null));

        public Windows.Foundation.Size DefaultSize => new(550, 500);

        public string GetDescription()
        {
            return "uLocate Anchors List";
        }

        public bool AvailableForProduct(IProduct product)
        {
            return product is Locate;
        }

        public void Dispose()
        {
            if (locate == null) return;
            locate.AnchorsCreate -= OnAnchorReceived;
            locate.AnchorsUpdate -= OnAnchorReceived;
            locate.AnchorDelete -= OnAnchorDelete;
            locate.AreasCreate -= OnAreaReceived;
            locate.AreasUpdate -= OnAreaReceived;
            locate.AreaDelete -= OnAreaDelete;
        }

        public static bool Not(bool value) => !value;

        private string AreaNameOf(Anchor anchor) =>
            Areas.FirstOrDefault(a => a.area_id == anchor.area_id)?.name ?? "";

        async void OnLoad(object sender, RoutedEventArgs e)
        {
            // On a failed connection the fetch is skipped without a dialog, as in GetAreasControl.
            if (locate == null || !await locate.Connect())
            {
                return;
            }
            RefreshList();
        }

        /// <summary>
        /// Replaces both lists with the server's, which discards any draft or open edit.
        /// </summary>
        async void RefreshList()
        {
            (List<Area> areas, bool successAreas, string titleAreas, string messageAreas)
                = await locate.GetAreasToList("/areas");
            if (!successAreas)
            {
                Dialog.ShowDialog(this, "Error", $"{titleAreas} : {messageAreas}");
                return;
            }
            Areas = new ObservableCollection<Area>(areas ?? new List<Area>());

            (List<Anchor> anchors, bool successAnchors, string titleAnchors, string messageAnchors)
                = await locate.GetAnchorsToList("/anchors");
            if (!successAnchors)
            {
                Dialog.ShowDialog(this, "Error", $"{titleAnchors} : {messageAnchors}");
                return;
            }
            foreach (var anchor in anchors ??= new List<Anchor>()) anchor.AreaName = AreaNameOf(anchor);
            stored.Clear();
            Anchors = new ObservableCollection<Anchor>(anchors);
        }

        /// <summary>
        /// Create and update messages alike: an unknown anchor is appended, a listed one is
        /// replaced (so its row shows the new values) unless it is being edited here, in which case
        /// the message is the echo of this control's own save and only ends the edit.
        /// </summary>
        private void OnAnchorReceived(Locate sender, Anchor received)
        {
            DispatcherQueue.TryEnqueue(() =>
            {
                received.AreaName = AreaNameOf(received);
                var listed = Anchors.FirstOrDefault(a => a.anchor_id == received.anchor_id);
                if (listed == null)
                {
                    Anchors.Add(received);
                }
                else if (listed.IsEdit && !listed.IsNew)
                {
                    listed.IsEdit = false;
                    stored.Remove(listed);
                }
                else if (!listed.IsNew)
                {
                    received.IsSelected = listed.IsSelected;
                    Anchors[Anchors.IndexOf(listed)] = received;
                }
            });
        }

        /// <summary>
        /// Removes a listed anchor unless it is being edited here.
        /// </summary>
        private void OnAnchorDelete(Locate sender, string deleted)
        {
            DispatcherQueue.TryEnqueue(() =>
            {
                var listed = Anchors.FirstOrDefault(a => a.anchor_id == deleted && !a.IsNew);
                if (listed != null && !listed.IsEdit) Anchors.Remove(listed);
            });
        }

        private void OnAreaReceived(Locate sender, Area received)
        {
            DispatcherQueue.TryEnqueue(() =>
            {
                var listed = Areas.FirstOrDefault(a => a.area_id == received.area_id);
                if (listed == null) Areas.Add(received);
                else Areas[Areas.IndexOf(listed)] = received;
                UpdateAreaNames();
            });
        }

        private void OnAreaDelete(Locate sender, string deleted)
        {
            DispatcherQueue.TryEnqueue(() =>
            {
                var listed = Areas.FirstOrDefault(a => a.area_id == deleted);
                if (listed != null) Areas.Remove(listed);
                UpdateAreaNames();
            });
        }

        private void UpdateAreaNames()
        {
            foreach (var anchor in Anchors) anchor.AreaName = AreaNameOf(anchor);
        }

        private async void ButtonAdd_OnClick(object sender, RoutedEventArgs e)
        {
            if (locate == null || !await locate.Connect())
            {
                Dialog.ShowDialog(this, "Error", "Could not establish connection");
                return;
            }

            var anchor = new Anchor
            {
                IsNew = true,
                IsEdit = true,
                IsLocked = true,
                IsSelected = true
            };
            Anchors.Add(anchor);
            ListOfAnchors.SelectedItem = anchor;
            ListOfAnchors.ScrollIntoView(anchor);
        }

        private void ButtonEdit_OnClick(object sender, RoutedEventArgs e)
        {
            if (((FrameworkElement)sender).DataContext is not Anchor anchor || anchor.IsEdit) return;
            stored[anchor] = JsonConvert.DeserializeObject<Anchor>(JsonConvert.SerializeObject(anchor));
            anchor.IsEdit = true;
            anchor.IsLocked = false;
        }

        /// <summary>
        /// A draft is dropped; a saved anchor gets its stored values back in a new row.
        /// </summary>
        private void ButtonCancel_OnClick(object sender, RoutedEventArgs e)
        {
            if (((FrameworkElement)sender).DataContext is not Anchor anchor) return;
            if (anchor.IsNew)
            {
                Anchors.Remove(anchor);
                return;
            }
            if (!stored.Remove(anchor, out var original)) return;
            original.AreaName = AreaNameOf(original);
            original.IsSelected = anchor.IsSelected;
            Anchors[Anchors.IndexOf(anchor)] = original;
        }

        /// <summary>
        /// Posts a draft, or puts the whole edited anchor to "/anchors/" + anchor_id.
        /// </summary>
        private async void ButtonSave_OnClick(object sender, RoutedEventArgs e)
        {
            if (((FrameworkElement)sender).DataContext is not Anchor anchor) return;
            if (!await locate.Connect())
            {
                Dialog.ShowDialog(this, "Error", "Could not establish connection");
                return;
            }
            if (string.IsNullOrEmpty(anchor.anchor_id) || string.IsNullOrEmpty(anchor.area_id))
            {
                Dialog.ShowDialog(this, "Error", "Please complete first all fields required with proper values");
                return;
            }

            (bool success, string title, string message) = anchor.IsNew
                ? await locate.PostAnchor(anchor, "/anchors")
                : await locate.UpdateAnchor(anchor, "/anchors/");
            if (!success)
            {
                Dialog.ShowDialog(this, "Error", $"{title} : {message}");
                return;
            }
            anchor.IsNew = false;
            anchor.IsEdit = false;
            anchor.IsLocked = false;
            stored.Remove(anchor);
        }

        /// <summary>
        /// Deletes a saved anchor on the server first; a draft is only removed here.
        /// </summary>
        private async void ButtonDelete_OnClick(object sender, RoutedEventArgs e)
        {
            if (((FrameworkElement)sender).DataContext is not Anchor anchor) return;
            if (!anchor.IsNew)
            {
                if (!await locate.Connect())
                {
                    Dialog.ShowDialog(this, "Error", "Could not establish connection");
                    return;
                }
                (bool success, string title, string message) = await locate.DeleteAnchor("/anchors/", anchor.anchor_id);
                if (!success)
                {
                    Dialog.ShowDialog(this, "Error", $"{title} : {message}");
                    return;
                }
            }
            stored.Remove(anchor);
            Anchors.Remove(anchor);
        }

        /// <summary>
        /// Gives the row's area box the area list and selects the anchor's area.
        /// </summary>
        private void ComboBoxArea_OnDataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            if (sender is not ComboBox box || args.NewValue is not Anchor anchor) return;
            box.ItemsSource = Areas;
            box.SelectedItem = Areas.FirstOrDefault(a => a.area_id == anchor.area_id);
        }

        /// <summary>
        /// Only a choice made while editing moves the anchor to another area.
        /// </summary>
        private void ComboBoxArea_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is not ComboBox { DataContext: Anchor { IsEdit: true } anchor } box ||
                box.SelectedItem is not Area area) return;
            anchor.area_id = area.area_id;
            anchor.AreaName = area.name;
        }
    }
}
