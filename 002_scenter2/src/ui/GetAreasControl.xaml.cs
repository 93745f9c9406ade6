/*
 * Shows the areas fetched from the Locate service in a ListView and keeps them current.
 * RefreshList loads the list on Loaded, and six event handlers, subscribed when Product is set,
 * then patch the Areas collection in place. Each handler queues its work on the control's
 * DispatcherQueue, so collection and visual changes run on the UI thread. The buttons inside each
 * item act on the Area behind the template through its DataContext and find the template's named
 * controls by walking the visual tree. Product must be set before Loaded fires and before Dispose,
 * since both use locate without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using s_center2.u_Locate;
using Windows.Foundation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using System.Collections.ObjectModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Input;

namespace s_center2.ui
{
    public sealed partial class GetAreasControl : UserControl, IWidgetContent, IDisposable
    {
        public GetAreasControl()
        {
            // The initial fetch is deferred to OnLoad, by which time the host is expected to have
            // assigned Product.
            InitializeComponent();
            Areas = new ObservableCollection<Area>();
            Anchors = new ObservableCollection<Anchor>();
            this.Loaded += OnLoad;
        }

        public IProduct Product
        {
            get => locate;
            set
            {
                // AvailableForProduct accepts only Locate products, so the cast here is expected
                // to give a non-null value that the subscriptions below need.
                this.locate = value as Locate;
                this.locate.AnchorsCreate += OnMqttAnchorsRecieved;
                this.locate.AnchorsUpdate += OnMqttAnchorsUpdated;
                this.locate.AreasCreate += OnMqttAreasRecieved;
                this.locate.AreasUpdate += OnMqttAreasUpdated;
                this.locate.AnchorDelete += OnMqttAnchorDelete;
                this.locate.AreaDelete += OnMqttAreaDelete;
            }
        }

        public IServiceCollection Services { get; set; }

        public ObservableCollection<Area> Areas
        {
            // Backed by a dependency property; the setter also raises PropertyChanged for
            // listeners of this control.
            get => (ObservableCollection<Area>)GetValue(AreasProperty);
            set
            {
                SetValue(AreasProperty, value);
                OnPropertyChanged(nameof(Areas));
            }
        }


        public static readonly Microsoft.UI.Xaml.DependencyProperty AreasProperty =
            Microsoft.UI.Xaml.DependencyProperty.Register("Areas",
                typeof(ObservableCollection<Area>), typeof(GetAreasControl),
                new Microsoft.UI.Xaml.PropertyMetadata(null));

        public ObservableCollection<Anchor> Anchors
        {
            get => (ObservableCollection<Anchor>)GetValue(AnchorsProperty);
            set
            {
                SetValue(AnchorsProperty, value);
                OnPropertyChanged(nameof(Anchors));
            }
        }

        public static readonly Microsoft.UI.Xaml.DependencyProperty AnchorsProperty =
            Microsoft.UI.Xaml.DependencyProperty.Register("Anchors",
                typeof(ObservableCollection<Anchor>), typeof(GetAreasControl),
                new Microsoft.UI.Xaml.PropertyMetadata(null));

        public Windows.Foundation.Size DefaultSize => new(550, 500);


        public string GetDescription()
        {
            return "uLocate Areas List";
        }

        /// <summary>
        /// True only for a Locate, the type the Product setter casts to.
        /// </summary>
        public bool AvailableForProduct(IProduct product)
        {
            return (product as Locate) != null;
        }

        private Area DraftArea()
        {
            // Builds an unsaved draft. IsNew makes Save post it rather than update it, and makes
            // Cancel and Delete remove it locally. IsEdit makes OnMqttAreaDelete ignore it and
            // makes OnMqttAreasUpdated only end its edit state.
            return new Area()
            {
                anchors = new List<string>(),
                IsNew = true,
                IsEdit = true,
                IsLocked = true,
                IsSelected = true
            };
        }
        /// <summary>
        /// Service assigned through Product; it supplies the connection check, the REST calls and
        /// the live update events.
        /// </summary>
        private Locate locate;
        /// <summary>
        /// Plain copy of the last fetched area list, kept alongside the observable Areas.
        /// </summary>
        private List<Area> areas;

        private List<Anchor> anchors;

        /// <summary>
        /// Appends the anchor id to its area's list and redraws that item's count. An anchor whose
        /// area_id matches no listed area is ignored, and a repeated create message adds the id a
        /// second time.
        /// </summary>
        private void OnMqttAnchorsRecieved(Locate locate, Anchor recieved)
        {
            this.DispatcherQueue.TryEnqueue(() =>
            {
                Area area = this.Areas.Where(x => x.area_id == recieved.area_id).FirstOrDefault();
                if (area == null)
                {
                    return;
                }

                area.anchors = area.anchors ?? new List<string>();
                area.anchors.Add(recieved.anchor_id);
                // The template binds with x:Bind, which defaults to one-time, so changed Area
                // fields only show once the visible text is rewritten directly.
                UpdateExpanderHeaderText(area, true);
            });
        }

        /// <summary>
        /// Moves an anchor from the area that currently lists it to the area named in the message.
        /// Example: A1 is listed under X and the message names Y, so X loses A1, Y gains it, and
        /// both counts are redrawn.
        /// </summary>
        private void OnMqttAnchorsUpdated(Locate locate, Anchor recieved)
        {
            this.DispatcherQueue.TryEnqueue(() =>
            {
                try
                {
                    Area newArea = this.Areas.FirstOrDefault(x => x.area_id == recieved.area_id);
                    if (newArea == null)
                    {
                        return;
                    }

                    newArea.anchors = newArea.anchors ?? new List<string>();
                    // If no listed area holds the id, oldArea is null and only newArea changes.
                    Area oldArea = this.Areas.FirstOrDefault(x => x.anchors != null && x.anchors.Contains(recieved.anchor_id));
                    oldArea?.anchors.Remove(recieved.anchor_id);
                    newArea.anchors.Add(recieved.anchor_id);
                    UpdateExpanderHeaderText(oldArea, true);
                    UpdateExpanderHeaderText(newArea, true);
                }
                catch
                {
                }

            });
        }

        /// <summary>
        /// A create message whose name matches a listed draft (no id yet) is taken as the server's
        /// echo of a draft saved here. The first such draft takes the server id and leaves draft and
        /// edit state. Otherwise the area is appended only if its id isn't listed yet, so repeated
        /// create messages add nothing.
        /// </summary>
        private void OnMqttAreasRecieved(Locate locate, Area recieved)
        {
            this.DispatcherQueue.TryEnqueue(() =>
            {
                var existingEmptyAreaWithSameName = this.Areas.Where(x => x.area_id == null && x.name == recieved.name);
                if (existingEmptyAreaWithSameName.Any())
                {
                    Area existingEmptyArea = existingEmptyAreaWithSameName.FirstOrDefault();
                    existingEmptyArea.area_id = recieved.area_id;
                    existingEmptyArea.IsNew = false;
                    existingEmptyArea.IsEdit = false;
                    UpdateExpanderHeaderText(existingEmptyArea);
                    existingEmptyArea.IsLocked = false;
                }
                else if (!this.Areas.Where(x => x.area_id == recieved.area_id).Any())
                {
                    AddArea(recieved);
                }
            });
        }

        /// <summary>
        /// A null id triggers a full reload, and an unknown id appends the area. A listed area not
        /// being edited is replaced by the received object. One being edited is treated as the echo
        /// of this control's own save: its edit state ends, but the received fields are not copied
        /// onto it.
        /// </summary>
        private void OnMqttAreasUpdated(Locate locate, Area recieved)
        {
            this.DispatcherQueue.TryEnqueue(() =>
            {
                if (recieved.area_id == null)
                {
                    this.RefreshList();
                    return;
                }

                if (!this.Areas.Where(x => x.area_id == recieved.area_id).Any())
                {
                    AddArea(recieved);
                    return;
                }

                Area oldArea = this.Areas.Where(x => x.area_id == recieved.area_id).LastOrDefault();
                if (oldArea.IsEdit == false)
                {
                    // Local anchors and selection are carried over to the replacement before the
                    // old object is dropped.
                    recieved.anchors = oldArea.anchors;
                    recieved.IsSelected = oldArea.IsSelected;
                    // Replacing the object, rather than changing its fields, makes the ListView
                    // build a new container that binds the new values. It also moves the area to
                    // the end of the list.
                    this.Areas.Remove(oldArea);
                    this.Areas.Add(recieved);
                    ListOfAreas.ItemsSource = Areas;
                    if (oldArea.IsSelected)
                    {
                        // Reselecting raises SelectionChanged, which expands the replacement's
                        // expander again.
                        ListOfAreas.SelectedItem = recieved;
                    }
                }
                else
                {
                    oldArea.IsEdit = false;
                    UpdateExpanderHeaderText(oldArea);
                }
            });
        }

        /// <summary>
        /// Removes the first area with the deleted id. Unknown ids are ignored, and so is an area
        /// in edit mode, so an open edit isn't lost.
        /// </summary>
        private void OnMqttAreaDelete(Locate locate, string deleted)
        {
            this.DispatcherQueue.TryEnqueue(() =>
            {
                var deletedAreas = this.Areas.Where(x => x.area_id == deleted);
                if (!deletedAreas.Any() || deletedAreas.FirstOrDefault().IsEdit == true)
                {
                    return;
                }
                this.Areas.Remove(deletedAreas.FirstOrDefault());
            });
        }

        /// <summary>
        /// Removes one occurrence of the anchor from the first area listing it and redraws that
        /// area's count. Areas with a null list are skipped.
        /// </summary>
        private void OnMqttAnchorDelete(Locate locate, string deleted)
        {
            this.DispatcherQueue.TryEnqueue(() =>
            {
                Area area = this.Areas.FirstOrDefault(x => x.anchors != null && x.anchors.Contains(deleted));
                if (area == null)
                {
                    return;
                }

                area.anchors.Remove(deleted);
                UpdateExpanderHeaderText(area, true);
            });
        }

        /// <summary>
        /// Checks the connection first. It then appends a draft, selects it and scrolls to the end
        /// of the list.
        /// </summary>
        async private void ButtonAdd_OnClick(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            if (!await locate.Connect())
            {
                Dialog.ShowDialog(this, "Error", "Could not establish connection");
                return;
            }

            Area area = this.DraftArea();
            AddArea(area);
            OnAddClick(area);
            // The ListView's template root is a Border holding its ScrollViewer.
            this.ListOfAreas.ScrollIntoView(this.ListOfAreas.Items[this.ListOfAreas.Items.Count - 1]);
            ((Microsoft.UI.Xaml.Controls.ScrollViewer)
                ((Microsoft.UI.Xaml.Controls.Border)
                    this.ListOfAreas.VisualChildren().First()).Child).ScrollTo(0, 1);
        }

        private void OnAddClick(Area area)
        {
            // AddArea has already run, so the count is at least 1. Example: 3 items gives index 2,
            // the new draft.
            int i = this.ListOfAreas.Items.Count - 1 < 0 ? 0 : this.ListOfAreas.Items.Count - 1;
            this.ListOfAreas.SelectedIndex = i;
            this.ListOfAreas.SelectedItem = area;
            this.ListOfAreas.ScrollIntoView(this.ListOfAreas.Items[i]);
        }

        /// <summary>
        /// Writes the edited name to the server, posting drafts and updating saved areas. It finds
        /// this item's TextBoxes by going up from the button to the template's content grid.
        /// FindName then resolves names within that item's own template instance.
        /// </summary>
        async private void ButtonSave_OnClick(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            if (!await locate.Connect())
            {
                Dialog.ShowDialog(this, "Error", "Could not establish connection");
                return;
            }

            Button button = (Button)sender;
            Area context = (Area)button.DataContext;
            var gridList = ((FrameworkElement)((FrameworkElement)sender).Parent).Parent.VisualChildren().ToList().OfType<Grid>().ToList();
            List<Button> buttonsGrid = gridList
              .Select(x => x.FindName("BtnsGrid"))
              .Select(x => (Grid)x)
              .FirstOrDefault()
              .VisualChildren().ToList()
              .OfType<Button>().ToList();
            Button editBtn = buttonsGrid
              .Select(x => x.FindName("EditBtn"))
              .Select(x => (Button)x)
              .FirstOrDefault();
            Button deleteBtn = buttonsGrid
              .Select(x => x.FindName("DeleteBtn"))
              .Select(x => (Button)x)
              .FirstOrDefault();
            Button cancelBtn = buttonsGrid
              .Select(x => x.FindName("CancelBtn"))
              .Select(x => (Button)x)
              .FirstOrDefault();
            List<TextBox> textBoxes = gridList
              .Select(x => x.FindName("AreaGrid"))
              .Select(x => (Grid)x)
              .FirstOrDefault()
              .VisualChildren().ToList()
              .OfType<TextBox>().ToList();
            TextBox nameTextBox = textBoxes
              .Select(x => x.FindName("TextBoxName"))
              .Select(x => (TextBox)x)
              .FirstOrDefault();
            TextBox areaID = textBoxes
              .Select(x => x.FindName("AreaId"))
              .Select(x => (TextBox)x)
              .FirstOrDefault();
            // An empty name shows an error and nothing is sent.
            if (string.IsNullOrEmpty(nameTextBox.Text))
            {
                Dialog.ShowDialog(this, "Error", "Please complete first all fields required with proper values");
                return;
            }

            // The name is copied by hand because the one-time x:Bind does not write TextBox edits
            // back. A failed request leaves the new name on the object.
            context.name = nameTextBox.Text;
            if (context.IsNew == true)
            {
                (bool success, string title, string message) = await locate.PostArea(context, "/areas");
                if (!success)
                {
                    Dialog.ShowDialog(this, "Error", $"{title} : {message}");
                    return;
                }

                // area_id stays null until OnMqttAreasRecieved matches the create echo by name and
                // assigns it.
                context.IsNew = false;
            }
            else
            {
                // Falls back to the id shown in the AreaId box when the object has none.
                context.area_id = context.area_id ?? areaID.Text;
                (bool success, string title, string message) = await locate.UpdateArea(context, "/areas/");
                if (!success)
                {
                    Dialog.ShowDialog(this, "Error", $"{title} : {message}");
                }
            }
        }

        async void OnLoad(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            // On a failed connection the fetch is skipped without a dialog.
            if (!await locate.Connect())
            {
                return;
            }
            RefreshList();
        }

        /// <summary>
        /// Rewrites the header name and count, and optionally the count box inside the expanded
        /// content. It finds the ListViewItem whose Content is this area. If that item's container
        /// isn't realized, Find returns null, the catch absorbs the error, and the item shows
        /// current values when its container is next built.
        /// </summary>
        void UpdateExpanderHeaderText(Area area, bool isAnchorUpdate = false)
        {
            this.DispatcherQueue.TryEnqueue(() =>
            {
                try
                {
                    this.ListOfAreas.ItemsSource = Areas;
                    Expander expander = (Expander)this.ListOfAreas.ItemsPanelRoot.Children.OfType<ListViewItem>().ToList()
                        .Find(x => x.Content.Equals(area)).ContentTemplateRoot;
                    List<UIElement> gridElements = ((Grid)expander.Header).Children.ToList();
                    ((TextBlock)gridElements[0]).Text = area.name;
                    ((TextBlock)gridElements[1]).Text = area.numberOfAnchors.ToString();
                    // Children[1] of the expander content is AreaGrid, because the label
                    // StackPanel comes first in the XAML.
                    if (isAnchorUpdate)
                    {
                        ((TextBox)
                            ((Grid)
                                expander.Content).Children[1]
                            .VisualChildren().ToList().OfType<TextBox>().ToList().Select(
                            x => x.FindName("TextBoxNoOfAcnhors")).Select(x => (TextBox)x).FirstOrDefault()
                        ).Text = area.numberOfAnchors.ToString();
                    }
                }
                catch
                {
                }
            });
        }

        /// <summary>
        /// Replaces the whole list with the server's, which discards any unsaved draft or open
        /// edit.
        /// </summary>
        async void RefreshList()
        {
            if (!await locate.Connect())
            {
                Dialog.ShowDialog(this, "Error", "Could not establish connection");
                return;
            }
            (List<Area> areasList, bool successAreas, string titleAreas, string messageAreas)
                = await locate.GetAreasToList("/areas");
            if (!successAreas)
            {
                Dialog.ShowDialog(this, "Error", $"{titleAreas} : {messageAreas}");
                return;
            }
            areas = areasList.ToList();
            Areas = new ObservableCollection<Area>(areas);
            // ItemsSource is assigned directly because the one-time x:Bind on the ListView does
            // not follow a replaced collection.
            ListOfAreas.ItemsSource = Areas;

            (List<Anchor> anchorsList, bool successAnchors, string titleAnchors, string messageAnchors)
                = await locate.GetAnchorsToList("/anchors");
            anchors = anchorsList.ToList();
            Anchors = new ObservableCollection<Anchor>(anchors);
        }

        /// <summary>
        /// Deletes on the server first for saved areas, then removes the item locally. A failed
        /// request leaves the item in place. The later AreaDelete echo finds nothing and is
        /// ignored.
        /// </summary>
        async private void ButtonDelete_OnClick(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            if (!await locate.Connect())
            {
                Dialog.ShowDialog(this, "Error", "Could not establish connection");
                return;
            }
            
            var context = ((FrameworkElement)sender).DataContext;
            if (context == null)
            {
                return;
            }

            this.ListOfAreas.SelectedItem = context;
            Area selected = (Area)context;

            // Drafts were never posted, so they are only removed locally.
            if (selected.IsNew != true)
            {
                (bool success, string title, string message)
                    = await locate.DeleteArea("/areas/", selected.area_id);
                if (!success)
                {
                    Dialog.ShowDialog(this, "Error", $"{title} : {message}");
                    return;
                }
            }

            this.Areas.Remove(selected);
        }

        /// <summary>
        /// Puts the item in edit mode. Until it ends, delete messages for this area are ignored and
        /// the next update message for it is treated as the echo of this save.
        /// </summary>
        private void ButtonEdit_OnClick(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            var context = ((FrameworkElement)sender).DataContext;
            if (context == null)
            {
                return;
            }

            this.ListOfAreas.SelectedItem = context;
            Area selected = (Area)context;
            selected.IsEdit = true;
            selected.IsLocked = false;
        }

        /// <summary>
        /// A draft is dropped entirely. For a saved area, edit mode ends and the name box is reset
        /// to the stored name, because typed text was never written back to it.
        /// </summary>
        private void ButtonCancel_OnClick(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            Area data = (Area)((FrameworkElement)sender).DataContext;
            if (data.IsNew == true)
            {
                this.Areas.Remove(data);
                return;
            }

            data.IsEdit = false;
            data.IsLocked = false;
            var gridList = ((FrameworkElement)((FrameworkElement)sender).Parent).Parent.VisualChildren().ToList().OfType<Grid>().ToList();
            ((TextBox)
                gridList.Select(x => x.FindName("AreaGrid")).Select(x => (Grid)x).FirstOrDefault()
                    .VisualChildren().ToList().OfType<TextBox>().Select(x => x.FindName("TextBoxName"))
                    .Select(x => (TextBox)x).FirstOrDefault()
            ).Text = data.name;
        }

        /// <summary>
        /// ObservableCollection notifies the ListView of the new item; PropertyChanged is raised as
        /// well for other listeners.
        /// </summary>
        public void AddArea(Area area)
        {
            this.Areas.Add(area);
            OnPropertyChanged(nameof(Areas));
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        public void OnPropertyChanged(string? propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Clicking the already selected item, or clicking any item while a draft exists, clears
        /// the selection. If a draft exists it stays flagged as selected. The work is queued so
        /// that it runs after the ListView's own selection handling for the click. draftArea is a
        /// lazy query, so it is evaluated again inside the lambda.
        /// </summary>
        private void ListOfAreas_ItemClick(object sender, ItemClickEventArgs e)
        {
            Area selectedArea = e.ClickedItem as Area;

            if (selectedArea == null)
            {
                return;
            }

            var draftArea = Areas.Where(x => x.IsNew == true);

            if (e.ClickedItem == ListOfAreas.SelectedItem || draftArea.Any())
            {
                this.DispatcherQueue.TryEnqueue(() =>
                {
                    ListOfAreas.SelectedItem = null;
                    selectedArea.IsSelected = false;
                    if (draftArea.Any())
                    {
                        draftArea.FirstOrDefault().IsSelected = true;
                    }
                });
            }
            else
            {
                selectedArea.IsSelected = true;
            }
        }

        /// <summary>
        /// Collapses every realized expander and expands the one whose area_id equals the newly
        /// selected area's. A selection with a null area_id, such as a new draft, matches none, so
        /// all stay collapsed. Changes that only remove items from the selection leave the
        /// expanders as they are.
        /// </summary>
        private void ListOfAreas_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (e.AddedItems.ToList().Count() == 0)
                {
                    return;
                }

                Area selectedArea = e.AddedItems.FirstOrDefault() as Area;
                selectedArea.IsSelected = true;
                foreach (ListViewItem item in this.ListOfAreas.ItemsPanelRoot.Children.OfType<ListViewItem>().ToList())
                {
                    ContentControl contentControl = item;
                    Expander expander = (Expander)contentControl.ContentTemplateRoot;
                    expander.IsExpanded = false;
                    var content = contentControl.Content;
                    if (contentControl.Content is u_Locate.Area && ((Area)content).area_id is string &&
                    ((Area)content).area_id.Equals(selectedArea.area_id))
                    {
                        expander.IsExpanded = true;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Detaches the six handlers that the Product setter attached, so that the service no
        /// longer calls into this control.
        /// </summary>
        public void Dispose()
        {
            this.locate.AnchorsCreate -= OnMqttAnchorsRecieved;
            this.locate.AnchorsUpdate -= OnMqttAnchorsUpdated;
            this.locate.AreasCreate -= OnMqttAreasRecieved;
            this.locate.AreasUpdate -= OnMqttAreasUpdated;
            this.locate.AnchorDelete -= OnMqttAnchorDelete;
            this.locate.AreaDelete -= OnMqttAreaDelete;
        }

        private void Grid_OnPointerPressed(object sender, PointerRoutedEventArgs e)
        {
            // Marking the press handled stops it from routing to ancestor handlers, such as the
            // list item's, when the fields and buttons inside the expanded content are pressed.
            e.Handled = true;
        }
    }
}
