/*
 * Shows one device as a row with connection LEDs and buttons, and keeps that row in step with the
 * device's own events. The constructor subscribes to the device's state and command-response
 * events, then replays the current state. When the device reaches Open without a description, a
 * model query is sent. The answer becomes the description, which is shown on the UI thread and
 * announced through Update and Configure. Dispose detaches from the device's events.
 */
using System;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using s_center2.u_connectXpress;

namespace s_center2.ui
{
    public sealed partial class DeviceConnectControl : UserControl, IDisposable
    {
        private const string Model = "AT+GMM";
        private const string CModel = "AT+CGMM";
        private const string Reset = "AT+CPWROFF";

        private readonly Device device;

        public DeviceConnectControl(Device device)
        {
            InitializeComponent();
            this.device = device;
            device.StateChange += StateChangeHandler;
            device.CommandResponse += ResponseHandler;
            TextBlockName.Text = device.Id;
            TextBlockModel.Text = device.Description;
            // Replaying the current state here makes the LEDs and buttons match a device that is
            // already open or opening before any event arrives.
            StateChangeHandler(device, device.State());
        }

        public string DeviceName
        {
            get => TextBlockName.Text;
            set => TextBlockName.Text = value;
        }

        public event DeviceAction? Remove;
        public event DeviceAction? ShowMenu;
        public event DeviceAction? Update;

        public event DeviceAction? Configure;

        private void OnRemove()
        {
            Remove?.Invoke(this, device);
        }

        private void OnMenu()
        {
            ShowMenu?.Invoke(this, device);
        }

        private void OnUpdate()
        {
            Update?.Invoke(this, device);
        }

        private void OnConfigure()
        {
            Configure?.Invoke(this, device);
        }

        private void ButtonConnect_OnClick(object? sender, RoutedEventArgs e)
        {
            // Only Closed leads to Open; both Opening and Open fall through to Close, so a click
            // while a connection is pending calls Close.
            if (device.State() == Device.States.Closed)
            {
                device.Open();
            }
            else
            {
                device.Close();
            }
        }

        private void ButtonRemove_OnClick(object? sender, RoutedEventArgs e)
        {
            OnRemove();
        }

        private void ButtonMenu_OnClick(object? sender, RoutedEventArgs e)
        {
            OnMenu();
        }

        private void ButtonReset_OnClick(object? sender, RoutedEventArgs e)
        {
            device.Command(new AtCommand(Reset));
        }

        private void ButtonConfigure_OnClick(object? sender, RoutedEventArgs e)
        {
            OnConfigure();
        }

        private void StateChangeHandler(Device d, Device.States state)
        {
            if (d != device) return;
            LedOff.Visibility = state == Device.States.Closed ? Visibility.Visible : Visibility.Collapsed;
            LedPending.Visibility = state == Device.States.Opening ? Visibility.Visible : Visibility.Collapsed;
            LedOn.Visibility = state == Device.States.Open ? Visibility.Visible : Visibility.Collapsed;

            ButtonConnect.Content = state == Device.States.Closed
                ? "Connect"
                : "Disconnect";
            // Configuring is offered only for a serial-port device that is closed, while reset is
            // enabled only when the connection is open so its AT command can be sent.
            ButtonConfigure.IsEnabled = state == Device.States.Closed && device is SerialPortDevice;
            ButtonReset.IsEnabled = state == Device.States.Open;

            // The model is queried only while the description is empty, so a device that already
            // has one is not asked again each time it opens.
            if (state == Device.States.Open && string.IsNullOrEmpty(device.Description))
            {
                device.Command(new AtCommand(Model));
            }
        }

        private void ResponseHandler(Device d, AtCommand command, AtResponse response)
        {
            if (d != device) return;
            // Answers to either model command are accepted, and a description that was set in the
            // meantime is kept. Otherwise the first value of the first response line, unquoted, is
            // passed on.
            if (!command.Matches(Model) && !command.Matches(CModel)) return;
            if (!string.IsNullOrEmpty(device.Description)) return;
            UpdateDeviceDescription(response[0][0].ToUnquotedString());
        }

        private void UpdateDeviceDescription(string? description)
        {
            if (string.IsNullOrEmpty(description) || description.Equals(device.Description)) return;
            device.Description = description;
            // The device field is set at once, but the text block is changed only through the
            // control's DispatcherQueue, because XAML elements must be changed on their UI thread.
            DispatcherQueue.TryEnqueue(UpdateModelUi);
        }

        private void UpdateModelUi()
        {
            TextBlockModel.Text = device.Description;
            // Update and Configure are raised after the new model text is shown, so listeners see
            // the described device.
            OnUpdate();
            OnConfigure();
        }

        public void Dispose()
        {
            // Detaching both handlers stops the device from holding a reference to this control
            // and from updating it after removal.
            device.StateChange -= StateChangeHandler;
            device.CommandResponse -= ResponseHandler;
        }

        public delegate void DeviceAction(DeviceConnectControl sender, Device device);
    }
}
