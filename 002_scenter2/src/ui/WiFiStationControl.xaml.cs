/*
 * Shows one Wi-Fi station's live settings for a device. Setting Product picks station 0 of the
 * device's WiFiConnectionManager, subscribes to its PropertyChanged, and fills every text block by
 * replaying changes through the same handler the events use. The refresh menu, the RSSI timer and
 * the device-open event only send requests to the manager. The display changes when the manager
 * raises PropertyChanged. Disconnect swaps this widget for a WiFiScanControl in the same parent,
 * and Dispose stops the timer and removes all three subscriptions.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using s_center2.u_connectXpress;
using Device = s_center2.u_connectXpress.Device;

namespace s_center2.ui
{
    public sealed partial class WiFiStationControl : UserControl, IWidgetContent, IDisposable
    {
        /// <summary>
        /// Null until Product is set, so the handlers that lack a null check expect Product to be
        /// set first.
        /// </summary>
        private WiFiStationManager manager;
        private DispatcherQueueTimer rssiTimer;
        /// <summary>
        /// Poll period in milliseconds: 15000 means one RSSI request every 15 seconds.
        /// </summary>
        private const double RssiInterval = 15000d;
        
        public WiFiStationControl()
        {
            InitializeComponent();
            // Created from this control's DispatcherQueue, so Tick runs on the UI thread. It stays
            // stopped until the RSSI checkbox is checked.
            rssiTimer = DispatcherQueue.CreateTimer();
            rssiTimer.Interval = TimeSpan.FromMilliseconds(RssiInterval);
            rssiTimer.Tick += RssiTimerOnTick;
        }
        
        private void RssiTimerOnTick(DispatcherQueueTimer sender, object args)
        {
            manager?.UpdateRssi();
        }

        public IProduct Product
        {
            get => manager?.Device;
            set
            {
                // Anything other than a Device is ignored, and any earlier manager stays in place.
                if (value is not Device device) return;
                manager = device.GetManager<WiFiConnectionManager>(DispatcherQueue).Stations[0];
                manager.PropertyChanged += Manager_PropertyChanged;

                // Raises one change for each public property name so the text blocks show current
                // values at once. Names with no case in the switch fall through harmlessly.
                foreach (var property in manager.GetType().GetProperties())
                {
                    Manager_PropertyChanged(manager, new PropertyChangedEventArgs(property.Name));
                }

                // Only a device that is not yet open gets a listener. An already open device gets
                // no RefreshAll from here.
                if (manager.Device.State() != Device.States.Open)
                {
                    manager.Device.StateChange += DeviceOnStateChange;
                }
            }
        }

        /// <summary>
        /// Device can be still opening at this time (if called from WidgetControl_OnLoading).
        /// </summary>
        private void DeviceOnStateChange(Device device, Device.States state)
        {
            // The handler removes itself on the first Open, so RefreshAll runs once per
            // subscription.
            if (state != Device.States.Open) return;
            manager.Device.StateChange -= DeviceOnStateChange;
            RefreshAll();
        }

        private void RefreshAll()
        {
            // The control reads no results here. Values arrive later through
            // Manager_PropertyChanged.
            manager.GetSsid();
            manager.AddressCurrent();
            manager.SecurityCurrent();
            manager.NetworkStatus();
        }

        public IServiceCollection Services { get; set; }

        public Windows.Foundation.Size DefaultSize
        {
            get => new Windows.Foundation.Size(600, 400);
        }

        public void Dispose()
        {
            // Uses manager without a null check, so it expects Product to have been set.
            rssiTimer.Stop();
            rssiTimer.Tick -= RssiTimerOnTick;
            manager.PropertyChanged -= Manager_PropertyChanged;
            manager.Device.StateChange -= DeviceOnStateChange;
        }

        public string GetDescription()
        {
            return "Wi-Fi station";
        }

        public bool AvailableForProduct(IProduct product)
        {
            return false;
        }

        private void Manager_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            switch (args.PropertyName)
            {
                case "Ssid": TextSsid.Text = manager.Ssid; break;
                case "SecurityMode":
                    // Any mode other than Wpa, EapTls or Peap is shown as Open.
                    TextSecurity.Text = manager.SecurityMode == WiFiStationManager.SecurityModes.Wpa ? "WPA" :
                        manager.SecurityMode == WiFiStationManager.SecurityModes.EapTls ? "EAP-TLS" :
                        manager.SecurityMode == WiFiStationManager.SecurityModes.Peap ? "PEAP" :
                        "Open";
                    break;
                case "Channel": TextChannel.Text = manager.Channel.ToString(); break;
                // For example, an Rssi of -60 shows as "-60 dBm".
                case "Rssi": TextRssi.Text = $"{manager.Rssi} dBm"; break;
                case "AddressMode":
                    // Every mode other than Dhcp is shown as Static.
                    TextIpMode.Text = (manager.AddressMode == WiFiStationManager.AddressModes.Dhcp) ? "DHCP" : "Static";
                    break;
                case "Ip4Address": TextIp4.Text = manager.Ip4Address; break;
                case "SubnetMask": TextSubnet.Text = manager.SubnetMask; break;
                case "Gateway": TextGateway.Text = manager.Gateway; break;
                case "PrimaryDns": TextPrimaryDns.Text = manager.PrimaryDns; break;
                case "SecondaryDns": TextSecondaryDns.Text = manager.SecondaryDns; break;
                case "Ip6Address": TextIp6.Text = manager.Ip6Address; break;
                case "Bssid": TextMac.Text = manager.Bssid; break;
            }
        }

        private void ButtonDisconnect_OnClick_(object sender, RoutedEventArgs e)
        {
            // Abort runs even when manager is null, so the scan widget still replaces this one.
            manager?.Disconnect();
            Abort();
        }

        private void Abort()
        {
            // Null when the host is not a WidgetControl. AddWidget then gets a null parent and
            // nothing is closed.
            var parent = Parent as WidgetControl;
            Services.AddWidget("WiFiScanControl", Product, parent);
            parent?.Close();
        }

        private void AllMenuFlyoutItem_OnClick(object sender, RoutedEventArgs e)
        {
            RefreshAll();
        }

        private void NetworkMenuFlyoutItem_OnClick(object sender, RoutedEventArgs e)
        {
            manager.NetworkStatus();
        }

        private void RssiMenuFlyoutItem_OnClick(object sender, RoutedEventArgs e)
        {
            manager.UpdateRssi();
        }

        private void RssiCheckBox_OnChecked(object sender, RoutedEventArgs e)
        {
            // Requests one reading immediately, so the value does not wait out the first 15-second
            // interval.
            manager.UpdateRssi();
            rssiTimer.Start();
        }

        private void RssiCheckBox_OnUnchecked(object sender, RoutedEventArgs e)
        {
            rssiTimer.Stop();
        }
    }
}
