/*
 * Drives a remote GATT server through AT commands and mirrors what it finds in Services. A connect
 * event stores the connection handle and address and starts service discovery. Each successful
 * service answer queues a characteristic discovery per service. Each characteristic answer queues
 * a read for readable values and a descriptor discovery over the handles after it, and every
 * answer fills in the matching model objects by handle. Reads, notifications and indications
 * update Value on the entry with that handle, while the stored connection handle stays -1 whenever
 * nothing is connected.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using FlashTool;

namespace s_center2.u_connectXpress
{
    // Implements a UPort AT client API

    public class GattClientManager : DeviceManager, INotifyPropertyChanged
    {
        // Command names for GATT Client commands
        const string ConnectCommand = "AT+UBTC";
        const string DisconnectCommand = "AT+UBTDC";
        const string ServiceDiscover = "AT+UBTGPSD";
        const string CharacteristicDiscover = "AT+UBTGSCD";
        const string DescriptorDiscover = "AT+UBTGCDD";
        const string ReadCommand = "AT+UBTGR";
        const string WriteCommand = "AT+UBTGW";
        const string WriteNoResponse = "AT+UBTGWNR";
        const string ClientConfiguration = "AT+UBTGCCW";

        // Unsolicited messages
        const string ConnectEvent = "+UEBTC";
        const string DisconnectEvent = "+UEBTDC";
        const string Notification = "+UEBTGCN";
        const string Indication = "+UEBTGCI";

        // Connection handle when connected
        private int handle;
            
        // Notify if UI properties change
        public new event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Starts disconnected: no services, an empty address and handle -1, the same state that a
        /// disconnect or a greeting restores later.
        /// </summary>
        public GattClientManager() : base()
        {
            Services = new ObservableCollection<GattServerService>();
            Address = "";
            handle = -1;
        }

        /// <summary>
        /// Current connection partner, if any
        /// </summary>
        public string Address { get; private set; }

        /// <summary>
        /// Known UUIDs for automatically assigning names
        /// </summary>
        public GattUuidCollection KnownUuids { get; set; }
        
        /// <summary>
        /// Connect to a device
        /// </summary>
        /// <param name="address">Bluetooth address</param>
        public void Connect(string address)
        {
            // The address is sent with the letter p appended. The connection handle is not taken
            // from this command's answer; it is only learned from the later connect event.
            Device.Command(new(ConnectCommand, AtValue.From(address + "p")));
        }
        /// <summary>
        /// Disconnect from a device (the one currently connected)
        /// </summary>
        public void Disconnect()
        {
            // Without a stored connection handle there is nothing to disconnect, so no command is
            // sent.
            if (handle != -1)
                Device.Command(new(DisconnectCommand, AtValue.From(handle)));
        }
        /// <summary>
        /// Discover services of the remote device
        /// </summary>
        public void Discover()
        {
            // Discovery needs the connection handle as its argument, so it does nothing until a
            // connect event has set one.
            if (handle == -1)
                return;
            Device.Command(new(ServiceDiscover, AtValue.From(handle)));
        }

        /// <summary>
        /// Read a characteristic or descriptor value
        /// </summary>
        /// <param name="value">characteristic or descriptor</param>
        public void Read(GattValue value)
        {
            Device.Command(new(ReadCommand, AtValue.From(handle), AtValue.From(value.Handle)));
        }
        /// <summary>
        /// Write a characteristic or descriptor value
        /// </summary>
        /// <param name="value">characteristic or descriptor</param>
        public void Write(GattValue value)
        {
            // A characteristic is written only as its properties allow: an acknowledged write if
            // Write is set, otherwise a write without response, and nothing at all if neither flag
            // is set. Descriptors and other values always use the acknowledged write.
            if (value is GattServerCharacteristic characteristic)
            {
                if (characteristic.Write)
                    Device.Command(new(WriteCommand, AtValue.From(handle), AtValue.From(characteristic.Handle), AtValue.From(characteristic.Value)));
                else if (characteristic.WriteWithoutResponse)
                    Device.Command(new(WriteNoResponse, AtValue.From(handle), AtValue.From(characteristic.Handle), AtValue.From(characteristic.Value)));
            }
            else
            Device.Command(new(WriteCommand, AtValue.From(handle), AtValue.From(value.Handle), AtValue.From(value.Value)));
        }
        /// <summary>
        /// Configures notification and/or indication of a characteristic
        /// </summary>
        /// <param name="characteristic">characteristic</param>
        /// <param name="notify">whether to notify</param>
        /// <param name="indicate">whether to indicate</param>
        public void Subscribe(GattServerCharacteristic characteristic, bool notify, bool indicate)
        {
            // The target is the CCCD handle found during discovery. The two wishes go as one flag
            // list, notify first, so both are always sent together.
            Device.Command(new(ClientConfiguration, AtValue.From(handle), AtValue.From(characteristic.Cccd),
                AtValue.From(new[] { notify, indicate })));
        }

        /// <summary>
        /// Collection of discovered services
        /// </summary>
        public ObservableCollection<GattServerService> Services
        {
            get;
        }

        protected override Device.CommandResponseHandler CommandResponse => Device_CommandResponse;
        protected override Device.UnsolicitedResponseHandler UnsolicitedResponse => Device_UnsolicitedResponse;

        private void Device_CommandResponse(Device d, AtCommand command, AtResponse response)
        {
            // Failed commands are ignored, so a failed discovery leaves Services as it was.
            if (response.Status != AtStatus.Ok)
                return;

            if (command.Matches(ServiceDiscover))
            {
                // Each successful discovery starts from an empty list. Services are found again
                // later by their handle, which is field 1 of each line.
                Services.Clear();
                foreach (var line in response.Lines)
                {
                    // Fields 0 to 2 of the service line are passed unchanged as the characteristic
                    // discovery arguments. Field 2 becomes the range end used for the last
                    // characteristic's descriptors.
                    Device.Command(new(CharacteristicDiscover, line[0], line[1], line[2]));
                    var service = new GattServerService
                    {
                        Uuid = line[3].ToUnquotedString(),
                        Client = this
                    };
                    service.Description = KnownUuids?.NameOfService(service.Uuid);
                    // Field 1 becomes the service handle, which is the same value sent as field 1
                    // of the characteristic discovery above, so its answer can find this service.
                    service.AssignHandle(line[1].ToInt(GattEntry.UnassignedHandle));
                    Services.Add(service);
                }
            }

            if (command.Matches(CharacteristicDiscover))
            {
                // If no service has that handle, for example after a disconnect has cleared
                // Services, the answer is dropped.
                var service = GetServiceByHandle(command[1].ToInt(0));
                if (service == null)
                    return;
                foreach (var line in response.Lines)
                {
                    var serverCharacteristic = new GattServerCharacteristic
                    {
                        Uuid = line[4].ToUnquotedString()
                    };
                    // Field 3 is the value handle. It identifies the characteristic for later
                    // reads, writes and notifications.
                    var handle = line[3].ToInt(GattEntry.UnassignedHandle);
                    serverCharacteristic.Description = KnownUuids?.NameOfCharacteristic(serverCharacteristic.Uuid);
                    serverCharacteristic.AssignHandle(handle);
                    serverCharacteristic.SetAllProperties(line[2].ToFlags());
                    // The CCCD is taken to be the attribute right after the value handle: a value
                    // handle of 16 gives a CCCD of 17.
                    if (serverCharacteristic.Notify || serverCharacteristic.Indicate)
                        serverCharacteristic.AssignCccd(handle + 1);
                    // Readable values are fetched at once, using the connection handle (field 0)
                    // and the value handle (field 3).
                    if (serverCharacteristic.Read)
                        Device.Command(new(ReadCommand, line[0], line[3]));
                    // Descriptors lie after the value handle, up to the next characteristic's
                    // declaration or the end of the service.
                    var next = response.Lines.IndexOf(line) + 1;
                    // Example: with a value handle of 16 and the next line's field 1 at 20, the
                    // end is 19. The last line uses the service's range end, field 2 of this
                    // command.
                    var end = next < response.Lines.Count ? AtValue.From(response.Lines[next][1].ToInt() - 1) : command[2];
                    Device.Command(new(DescriptorDiscover, line[0], line[3], end));
                    service.Characteristics.Add(serverCharacteristic);
                }
            }

            if (command.Matches(DescriptorDiscover))
            {
                // Field 1 of the discovery command is the characteristic value handle; each line
                // gives a descriptor's handle at 2 and UUID at 3. An answer without descriptors
                // has only an empty line.
                if (GetValueByHandle(command[1].ToInt(0)) is not GattServerCharacteristic characteristic)
                    return;
                foreach (var line in response.Lines.Where(l => l.Values.Count > 0))
                {
                    var descriptor = new GattServerDescriptor { Uuid = line[3].ToUnquotedString() };
                    descriptor.Description = KnownUuids?.NameOfDescriptor(descriptor.Uuid);
                    descriptor.AssignHandle(line[2].ToInt(GattEntry.UnassignedHandle));
                    characteristic.Descriptors.Add(descriptor);
                }
            }

            if (command.Matches(ReadCommand))
            {
                // Field 1 of the read command is the attribute handle. The value text is field 2
                // of the first answer line, and a handle no longer known is ignored.
                var value = GetValueByHandle(command[1].ToInt(0));
                if (value != null)
                    value.Value = response[0][2].ToUnquotedString();
            }
        }

        /// <summary>
        /// Linear search that returns the first service with the handle, or null.
        /// </summary>
        private GattServerService GetServiceByHandle(int serviceHandle)
        {
            foreach (var service in Services)
                if (service.Handle == serviceHandle)
                    return service;
            return null;
        }
        /// <summary>
        /// Characteristics are compared first, then each one's descriptors, in discovery order.
        /// Service entries are never compared, so a service handle yields null.
        /// </summary>
        private GattValue GetValueByHandle(int gattHandle)
        {
            foreach (var service in Services)
            {
                foreach (var c in service.Characteristics)
                {
                    if (c.Handle == gattHandle)
                        return c;
                    foreach (var d in c.Descriptors)
                    {
                        if (d.Handle == gattHandle)
                            return d;
                    }
                }
            }

            return null;
        }

        private void Device_UnsolicitedResponse(Device d, UnsolicitedResponse response)
        {
            if (response.Name == ConnectEvent)
            {
                // Field 0 is the connection handle and field 1 the remote address. Discovery
                // follows immediately using that handle.
                handle = response[0].ToInt(0);
                Address = response[1].ToUnquotedString();
                OnPropertyChanged(nameof(Address));
                Discover();
            }

            // && binds tighter than ||, so this matches a disconnect for the current handle, or a
            // greeting whatever the handle. A disconnect for any other connection handle is
            // ignored.
            if (response.Name == DisconnectEvent && response[0].ToInt(0) == handle || response.Name == Device.Greeting)
            {
                Services.Clear();
                handle = -1;
                Address = "";
                OnPropertyChanged(nameof(Address));
            }

            if (response.Name == Notification || response.Name == Indication)
            {
                // Field 1 is the attribute handle and field 2 the new value; unknown handles are
                // ignored.
                var value = GetValueByHandle(response[1].ToInt(0));
                if (value != null)
                    value.Value = response[2].ToUnquotedString();
            }
        }

        /// <summary>
        /// Raises the event declared here with new, not the base class's event.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
            => 
        PropertyChanged?.Invoke (this, new PropertyChangedEventArgs (propertyName));
    }
}
