/*
 * Drives Bluetooth discovery and connections on a module that speaks AT commands, using the Device
 * supplied by the DeviceManager base. Discover marks scanning as active and sends the scan
 * command. Its response fills or updates DiscoveredDevices, with one BluetoothDevice per address.
 * Connect and Disconnect only send commands: handles are assigned and cleared when the module
 * later reports connect and disconnect events. The scanning flag is also reset when the module's
 * greeting arrives.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace s_center2.u_connectXpress
{
    public class BluetoothManager : DeviceManager, INotifyPropertyChanged
    {
        // Constants
        private const string DiscoverCommand = "AT+UBTD";
        private const string ConnectCommand = "AT+UBTC";
        private const string DisconnectCommand = "AT+UBTDC";

        private const string ConnectEvent = "+UEBTC";
        private const string DisconnectEvent = "+UEBTDC";

        // Discovery
        bool scanning = false;
        public bool IsDiscovering
        {
            get => scanning;
            private set => Ref.Set(ref scanning, value, OnPropertyChanged);
        }

        #region Commands

        public void Discover()
        {
            // The flag is raised before the command is sent. OnCommandResponse or a greeting
            // clears it.
            IsDiscovering = true;
            Device.Command(new AtCommand(DiscoverCommand, AtValue.From(0), AtValue.From(0), AtValue.From(2000)));
        }

        public void Connect(string address)
        {
            // The matching BluetoothDevice gets its handle later from ConnectEvent, not from this
            // command's response.
            Device.Command(new AtCommand(ConnectCommand, AtValue.From(address)));
        }

        public void Disconnect(int handle)
        {
            Device.Command(new AtCommand(DisconnectCommand, AtValue.From(handle)));
        }

        #endregion
        #region Events

        public event PropertyChangedEventHandler? PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        #endregion

        #region Overrides

        protected override Device.CommandResponseHandler? CommandResponse => OnCommandResponse;

        private void OnCommandResponse(Device d, AtCommand command, AtResponse response)
        {
            // Only discovery responses are processed here.
            if (command.Matches(DiscoverCommand))
            {
                // The flag is cleared before the status check, so a failed scan also ends the
                // discovering state.
                IsDiscovering = false;
                if (response.Status != AtStatus.Ok)
                {
                    return;
                }

                foreach (var line in response.Lines)
                {
                    // Field 0 is the address, 1 the RSSI, 2 the name and 4 the advertising data.
                    // Field 3 is not read. Repeated addresses update the same device instead of
                    // adding another.
                    var address = line[0].ToUnquotedString();
                    if (!String.IsNullOrEmpty(address))
                    {
                        var existing = DiscoveredDevices.FirstOrDefault(p => p.Address == address);
                        if (existing is null)
                        {
                            existing = new BluetoothDevice(this, address);
                            DiscoveredDevices.Add(existing);
                        }

                        existing.Rssi = line[1].ToInt();
                        existing.LocalName = line[2].ToUnquotedString();
                        existing.AddData(line[4].ToBytes());
                    }
                }
            }
        }

        protected override Device.UnsolicitedResponseHandler? UnsolicitedResponse => OnUnsolicitedResponse;

        private void OnUnsolicitedResponse(Device d, UnsolicitedResponse response)
        {
            // Field 0 carries the new handle and field 1 the address. An address not in
            // DiscoveredDevices gets no handle.
            if (response.Name == ConnectEvent)
            {
                foreach (var device in DiscoveredDevices)
                {
                    if (device.Address == response[1].ToUnquotedString())
                    {
                        device.Handle = response[0].ToInt();
                    }
                }
            }
            else if (response.Name == DisconnectEvent)
            {
                // Disconnects are matched by handle because the event carries no address.
                foreach (var device in DiscoveredDevices)
                {
                    if (device.Handle == response[0].ToInt())
                    {
                        device.Handle = BluetoothDevice.UnassignedHandle;
                    }
                }
            }
            else if (response.Name == d.Greeting)
            {
                // A greeting line means no scan response will follow, so the flag is reset here.
                IsDiscovering = false;
            }
        }

        #endregion

        /// <summary>
        /// Devices stay in this collection across scans, because the shown code only adds to it.
        /// </summary>
        public ObservableCollection<BluetoothDevice> DiscoveredDevices { get; } = new ObservableCollection<BluetoothDevice>();
    }
}
