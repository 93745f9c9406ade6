/*
 * Hosts a Bluetooth LE GATT server editor that works through the GattServerManager of the selected
 * device. Setting Product takes that device's manager, loads the saved profile data into it, and
 * then subscribes so that every later change to UserProfilesData is written back to the same file.
 * Dispose removes that subscription. The click handlers switch the top row between the profile
 * picker and the name entry row, add profiles and services, and activate inactive services one at
 * a time or all together. Manager stays null until Product is given a Device.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Windows.Foundation;
using s_center2.u_connectXpress;

namespace s_center2.ui
{
    public sealed partial class GattServerControl : UserControl, IWidgetContent
    {
        private s_center2.u_connectXpress.GattServerManager manager;

        /// <summary>
        /// The path does not depend on the device, so every device shares one saved profile file.
        /// </summary>
        private static readonly string SaveFile =
            Path.Join(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "welranix",
                "s-center 2", "widgets", "GATT Server.json");

        const string RootUuidWeb = "https://bitbucket.org/bluetooth-SIG/public/raw/main/assigned_numbers/uuids/";

        /// <summary>
        /// Opens the service menu below the Add service button, aligned to its left edge.
        /// </summary>
        private static readonly FlyoutShowOptions FlyoutShow = new FlyoutShowOptions
            {Placement = FlyoutPlacementMode.BottomEdgeAlignedLeft};

        private readonly MenuFlyout serviceSelection;

        public GattServerControl()
        {
            this.InitializeComponent();
            serviceSelection = new MenuFlyout();

            Loaded += OnLoaded;
        }

        /// <summary>
        /// Loads the known UUIDs (answered from bundled files by the App's overrides) once per
        /// manager, and offers a blank service plus one entry per known service in the menu.
        /// </summary>
        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (manager == null) return;
            manager.KnownUuids ??= GattUuidCollection.LoadFrom(
                await Services.WebService.Get(RootUuidWeb + "service_uuids.yaml"),
                await Services.WebService.Get(RootUuidWeb + "characteristic_uuids.yaml"),
                await Services.WebService.Get(RootUuidWeb + "descriptors.yaml"));

            serviceSelection.Items.Clear();
            var emptyItem = new MenuFlyoutItem {Text = "<<Custom>>"};
            emptyItem.Click += AddEmptyService_OnClick;
            serviceSelection.Items.Add(emptyItem);
            foreach (var entry in manager.KnownUuids.Services)
            {
                var item = new MenuFlyoutItem {Text = entry.ToString()};
                item.Click += (_, _) => manager.AddService(entry.Uuid).Description = entry.Name;
                serviceSelection.Items.Add(item);
            }
        }

        public void Dispose()
        {
            if (manager == null) return;
            manager.PropertyChanged -= ManagerOnPropertyChanged;
        }

        public string GetDescription()
        {
            return "Bluetooth LE GATT server";
        }

        public bool AvailableForProduct(IProduct product)
        {
            return product is u_connectXpress.Device;
        }

        public IProduct Product
        {
            get => manager?.Device;
            set
            {
                // Products that are not a Device are ignored, and any earlier manager is kept.
                if (!(value is u_connectXpress.Device device)) return;
                // Unhooks the earlier manager, so only the current one writes the file.
                Dispose();
                manager = device.GetManager<u_connectXpress.GattServerManager>(DispatcherQueue);

                // Loading happens before the handler is attached, so assigning the loaded data
                // does not write it straight back through ManagerOnPropertyChanged.
                manager.UserProfilesData = Services.FileService.Read(SaveFile);
                manager.PropertyChanged += ManagerOnPropertyChanged;
            }
        }

        public s_center2.u_connectXpress.GattServerManager Manager => manager;

        private void ManagerOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only profile data is saved; changes to any other manager property never touch the
            // file.
            if (e.PropertyName != nameof(GattServerManager.UserProfilesData)) return;
            Services.FileService.Write(SaveFile, manager.UserProfilesData, false);
        }

        public IServiceCollection Services { get; set; }

        public Size DefaultSize => new Size(400, 600);

        /// <summary>
        /// Called from the XAML binding so that Add service is enabled only while at least one
        /// profile exists.
        /// </summary>
        private bool HasProfiles(System.Collections.ObjectModel.ObservableCollection<string> profiles)
        {
            return profiles.Count > 0;
        }

        private void ButtonAddProfile_OnClick(object sender, RoutedEventArgs e)
        {
            TextBoxProfile.Text = "";
            GridProfile.Visibility = Visibility.Visible;
            StackProfile.Visibility = Visibility.Collapsed;
            TextBoxProfile.Focus(FocusState.Programmatic);
        }

        private void ButtonAddProfileOk_OnClick(object sender, RoutedEventArgs e)
        {
            StackProfile.Visibility = Visibility.Visible;
            GridProfile.Visibility = Visibility.Collapsed;

            // An empty name still closes the entry row but adds no profile.
            if (string.IsNullOrEmpty(TextBoxProfile.Text)) return;

            manager.AddProfile(TextBoxProfile.Text);
        }

        private void ButtonAddProfileNo_OnClick(object sender, RoutedEventArgs e)
        {
            StackProfile.Visibility = Visibility.Visible;
            GridProfile.Visibility = Visibility.Collapsed;
        }

        private void ButtonAddService_OnClick(object sender, RoutedEventArgs e)
        {
            // With fewer than two menu entries there is no real choice, so a blank service is
            // added directly instead of opening the menu.
            if (serviceSelection.Items.Count < 2)
            {
                manager.AddService("");
                return;
            }
            serviceSelection.ShowAt(ButtonAddService, FlyoutShow);
        }

        private void ButtonRun_OnClick(object sender, RoutedEventArgs e)
        {
            // Root walks up from the clicked button to its list row, whose Content is the
            // GattServerService bound by the item template.
            var row = (sender as Button).Root<DetailListViewItem>();
            if (row.Content is GattServerService service && service.NotActive) manager.Activate(service);
        }

        private void ButtonRunAll_OnClick(object sender, RoutedEventArgs e)
        {
            foreach (var service in manager.Services)
            {
                // Services that are already active are skipped, so Activate is called only for
                // inactive ones.
                if (service.NotActive) manager.Activate(service);
            }
        }

        private void AddEmptyService_OnClick(object sender, RoutedEventArgs e) => manager.AddService("");

    }
}
