/*
 * Code-behind for a panel that edits one GATT service. A top navigation switches between a
 * characteristics list and a descriptors list. The two "Add" buttons open menu flyouts that are
 * filled once on Loaded, with a custom entry plus the manager's known characteristic and
 * descriptor UUIDs. A new characteristic is appended straight to Service.Characteristics, while a
 * new descriptor goes through AddDescriptor so it always ends up on a characteristic. Edit and
 * delete buttons in each row get the row's DetailListViewItem through ControlExtensions.Root, then
 * act on its bound item. Service must be set before Loaded, because the flyout builder reads
 * Service.Manager.
 */
using System.Collections.Generic;
using Windows.Foundation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;

namespace s_center2.ui
{
    public sealed partial class GattServerServiceControl : UserControl
    {
        /// <summary>
        /// All three menu flyouts share this placement, so each opens under its anchor button with
        /// left edges aligned.
        /// </summary>
        private static readonly FlyoutShowOptions ShowOptions = new()
            {Placement = FlyoutPlacementMode.BottomEdgeAlignedLeft};

        /// <summary>
        /// No change callback is registered, so assigning a different Service after load does not
        /// rebuild the menus. Click handlers still read Service at click time.
        /// </summary>
        public static DependencyProperty ServiceProperty =
            DependencyProperty.Register(
                "Service",
                typeof(u_connectXpress.GattServerService),
                typeof(GattServerServiceControl),
                new PropertyMetadata(null)
            );

        private readonly MenuFlyout characteristicsFlyout;
        private readonly MenuFlyout descriptorsFlyout;
        /// <summary>
        /// Rebuilt on every AddDescriptor call that has to ask which characteristic gets the
        /// descriptor.
        /// </summary>
        private readonly MenuFlyout pairingFlyout;

        public GattServerServiceControl()
        {
            InitializeComponent();
            // The view is not loaded yet at this point, so the selection handler ignores this
            // change. The XAML defaults already show the characteristics view that matches this
            // selection.
            NavigationView.SelectedItem = NavigationView.MenuItems[0];

            characteristicsFlyout = new MenuFlyout();
            descriptorsFlyout = new MenuFlyout();
            pairingFlyout = new MenuFlyout();

            // we cannot populate the flyouts now, because the resources are not yet available
            Loaded += GattServerServiceControl_OnLoaded;
        }

        private void GattServerServiceControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control re-enters the visual tree, so unsubscribing
            // keeps the menus from being built more than once.
            Loaded -= GattServerServiceControl_OnLoaded;

            characteristicsFlyout.Items.Clear();
            var customCharacteristicItem = new MenuFlyoutItem {Text = "<<Custom>>"};
            // A custom characteristic is added with default property values for the user to fill
            // in.
            customCharacteristicItem.Click += (_, _) => { Service.Characteristics.Add(new u_connectXpress.GattServerCharacteristic()); };
            characteristicsFlyout.Items.Add(customCharacteristicItem);
            foreach (var entry in Service.Manager.KnownUuids.Characteristics)
            {
                var item = new MenuFlyoutItem {Text = entry.ToString()};
                // Each iteration has its own entry variable, so every menu item adds its own UUID
                // and name.
                item.Click += (_, _) =>
                {
                    var characteristic = new u_connectXpress.GattServerCharacteristic
                        {Uuid = entry.Uuid, Description = entry.Name};
                    Service.Characteristics.Add(characteristic);
                };
                characteristicsFlyout.Items.Add(item);
            }
            
            descriptorsFlyout.Items.Clear();
            var customDescriptorItem = new MenuFlyoutItem {Text = "<<Custom>>"};
            customDescriptorItem.Click += (_, _) =>
            {
                // Descriptors always go through AddDescriptor, because a descriptor must belong to
                // a characteristic.
                AddDescriptor(new u_connectXpress.GattServerDescriptor());
            };
            descriptorsFlyout.Items.Add(customDescriptorItem);
            foreach (var entry in Service.Manager.KnownUuids.Descriptors)
            {
                var item = new MenuFlyoutItem {Text = entry.ToString()};
                item.Click += (_, _) =>
                {
                    var descriptor = new u_connectXpress.GattServerDescriptor
                    {
                        Uuid = entry.Uuid,
                        Description = entry.Name,
                    };
                    
                    AddDescriptor(descriptor);
                };
                descriptorsFlyout.Items.Add(item);
            }
        }

        public u_connectXpress.GattServerService Service
        {
            get => (u_connectXpress.GattServerService) GetValue(ServiceProperty);
            set => SetValue(ServiceProperty, value);
        }

        private void NavigationView_OnSelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
        {
            if (!sender.IsLoaded)
            {
                return;
            }

            if (args.SelectedItem is not NavigationViewItem item)
            {
                return;
            }

            // Any item whose content is not exactly "Descriptors" counts as the characteristics
            // view, so this text must match the XAML Content.
            var isCharacteristicsView = item.Content.ToString() != "Descriptors";
            CreateCharacteristic.Visibility = isCharacteristicsView ? Visibility.Visible : Visibility.Collapsed;
            CharacteristicList.Visibility = isCharacteristicsView ? Visibility.Visible : Visibility.Collapsed;
            CreateDescriptor.Visibility = isCharacteristicsView ? Visibility.Collapsed : Visibility.Visible;
            DescriptorList.Visibility = isCharacteristicsView ? Visibility.Collapsed : Visibility.Visible;
        }

        private void CreateCharacteristic_OnClick(object sender, RoutedEventArgs e)
        {
            characteristicsFlyout.ShowAt(CreateCharacteristic, ShowOptions);
        }

        private void CreateDescriptor_OnClick(object sender, RoutedEventArgs e)
        {
            // With no characteristic to attach a descriptor to, the button silently does nothing.
            if (Service.Characteristics.Count == 0)
            {
                return;
            }

            descriptorsFlyout.ShowAt(CreateDescriptor, ShowOptions);
        }

        private void ButtonDeleteCharacteristic_OnClick(object sender, RoutedEventArgs e)
        {
            var listItem = ControlExtensions.Root<DetailListViewItem>(sender as Button, null);

            // Nothing happens if no row is found or its content is not a characteristic.
            if (listItem?.Content is not u_connectXpress.GattServerCharacteristic characteristic)
            {
                return;
            }

            Service.Characteristics.Remove(characteristic);
        }

        private void ButtonEditCharacteristic_OnClick(object sender, RoutedEventArgs e)
        {
            var listItem = ControlExtensions.Root<DetailListViewItem>(sender as Button, null);

            if (listItem?.Content is not u_connectXpress.GattServerCharacteristic characteristic)
            {
                return;
            }

            // A fresh settings control is created on each click, so the shared SettingsFlyout
            // always shows the item that was clicked.
            SettingsFlyout.Content = new GattServerCharacteristicSettingsControl { Characteristic = characteristic };
            SettingsFlyout.ShowAt(sender as Button);
        }

        private void ButtonDeleteDescriptor_OnClick(object sender, RoutedEventArgs e)
        {
            var listItem = ControlExtensions.Root<DetailListViewItem>(sender as Button, null);

            if (listItem?.Content is not u_connectXpress.GattServerDescriptor descriptor)
            {
                return;
            }

            // The descriptor is removed from its owning characteristic's collection, reached
            // through its Characteristic back-reference.
            descriptor.Characteristic.Descriptors.Remove(descriptor);
        }

        private void ButtonEditDescriptor_OnClick(object sender, RoutedEventArgs e)
        {
            var listItem = ControlExtensions.Root<DetailListViewItem>(sender as Button, null);

            if (listItem?.Content is not u_connectXpress.GattServerDescriptor descriptor)
            {
                return;
            }

            SettingsFlyout.Content = new GattServerDescriptorSettingsControl { Descriptor = descriptor };
            SettingsFlyout.ShowAt(sender as Button);
        }

        private void AddDescriptor(u_connectXpress.GattServerDescriptor descriptor)
        {
            // With exactly one characteristic the descriptor is attached without a prompt. Zero
            // characteristics never reaches here, because CreateDescriptor_OnClick returns first.
            if (Service.Characteristics.Count == 1)
            {
                Service.Characteristics[0].Descriptors.Add(descriptor);
                return;
            }

            // Example: with three characteristics the flyout lists three "uuid: description"
            // entries, and clicking the second adds the descriptor to that characteristic.
            // Dismissing the flyout leaves the descriptor unattached.
            pairingFlyout.Items.Clear();
            foreach (var characteristic in Service.Characteristics)
            {
                var item = new MenuFlyoutItem
                {
                    Text = $"{characteristic.Uuid}: {characteristic.Description}",
                };
                item.Click += (_, _) =>
                {
                    characteristic.Descriptors.Add(descriptor);
                };
                pairingFlyout.Items.Add(item);
            }
            
            // The choice menu is anchored on the same button as the descriptor menu that led here.
            pairingFlyout.ShowAt(CreateDescriptor, ShowOptions);
        }
    }
}
