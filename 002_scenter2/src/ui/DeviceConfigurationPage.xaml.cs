/*
 * Configuration of a closed device: moves a serial device to another free port and flashes
 * firmware through the embedded FlashControl. The main window answers RequestComPorts with the
 * free ports and carries out ReassignComPort; the page then shows the device again itself.
 */
using System;
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using s_center2.u_connectXpress;

namespace s_center2.ui
{
    public sealed partial class DeviceConfigurationPage : UserControl
    {
        private Device device;

        public DeviceConfigurationPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The device is handed on to the flash control.
        /// </summary>
        public Device Device
        {
            get => device;
            set
            {
                device = value;
                FlashControl.Device = value;
                ShowDevice();
            }
        }

        public FlashControl Flash => FlashControl;

        public event EventHandler RequestComPorts;
        public event Action<Device, string> ReassignComPort;
        public event EventHandler Close;

        /// <summary>
        /// The list holds the free ports only; the device's own port is shown above it.
        /// </summary>
        public void UpdateComPortList(IEnumerable<string> ports)
        {
            ComboBoxComPort.ReplaceItems(ports);
        }

        private void ShowDevice()
        {
            TextBlockDevice.Text = device?.ToString() ?? "";
            var serial = device is SerialPortDevice;
            TextBlockPort.Text = serial ? $"Serial port: {device.Id}" : "";
            ComboBoxComPort.IsEnabled = serial;
            ButtonRefresh.IsEnabled = serial;
            ButtonApply.IsEnabled = serial;
        }

        private void ButtonRefresh_OnClick(object sender, RoutedEventArgs e)
        {
            RequestComPorts?.Invoke(this, EventArgs.Empty);
        }

        private void ButtonApply_OnClick(object sender, RoutedEventArgs e)
        {
            if (device == null || ComboBoxComPort.SelectedItem is not string port)
                return;
            ReassignComPort?.Invoke(device, port);
            ShowDevice();
            RequestComPorts?.Invoke(this, EventArgs.Empty);
        }

        private void ButtonClose_OnClick(object sender, RoutedEventArgs e)
        {
            Close?.Invoke(this, EventArgs.Empty);
        }
    }
}
