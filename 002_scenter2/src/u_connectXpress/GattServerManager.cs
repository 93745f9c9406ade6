/*
 * Keeps the user's GATT server profiles, stores them as JSON and registers their services on the
 * local device through AT commands. Index picks one profile, whose services are copied into
 * Services. Activate sends the define-service, define-characteristic, define-descriptor and
 * activate commands in that order. The responses assign the returned handles, with the entries
 * being defined tracked in two fields, so they must arrive in command order. Once a service is
 * active, remote read and write requests are answered by looking up the handle across all
 * profiles, and writes to a CCCD become subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using FlashTool;
using Newtonsoft.Json;

namespace s_center2.u_connectXpress
{
    /// <summary>
    /// Implements the UPort AT-command-based GATT server API
    /// </summary>
    public class GattServerManager : DeviceManager, INotifyPropertyChanged
    {
        // Command names for GATT Server commands
        const string DefineService = "AT+UBTGS";
        const string DefineCharacteristic = "AT+UBTGC";
        const string DefineHostControlledCharacteristic = "AT+UBTGHCC";
        const string DefineDescriptor = "AT+UBTGD";
        const string ActivateService = "AT+UBTGSA";
        const string SetValue = "AT+UBTGAV";
        const string SendNotification = "AT+UBTGNS";
        const string SendIndication = "AT+UBTGIS";
        const string ReadRespond = "AT+UBTGRRR";
        const string ReadError = "AT+UBTGRRRE";
        const string WriteRespond = "AT+UBTGWRR";
        const string WriteError = "AT+UBTGWRE";

        // Unsolicited message codes
        const string ReadRequest = "+UEBTGRR";
        const string WriteRequest = "+UEBTGCW";

        // All user profiles
        private readonly List<GattServerProfile> profiles;

        // Service and characteristic currently being defined on the device
        private GattServerService definingService;
        /// <summary>
        /// Set by the service and characteristic responses, and cleared when activation succeeds or
        /// the device greets. Characteristic responses need definingService, and descriptor
        /// responses attach to definingCharacteristic.
        /// </summary>
        private GattServerCharacteristic definingCharacteristic;

        /// <summary>
        /// Starts with no profiles and Index 0, so Services stays empty until profiles are loaded
        /// or a service is added to an existing profile.
        /// </summary>
        public GattServerManager()
        {
            Profiles = new ObservableCollection<string>();
            Services = new ObservableCollection<GattServerService>();
            profiles = new List<GattServerProfile>();
            currentProfile = 0;
        }

        /// <summary>
        /// Known UUIDs, for auto-naming with the UI
        /// </summary>
        public GattUuidCollection KnownUuids { get; set; }

        /// <summary>
        /// Get or set all profiles (in JSON format). Note the lack of checks when loading from JSON data.
        /// </summary>
        public IList<byte> UserProfilesData
        {
            // Every profile, not only the current one, is written as indented JSON encoded in
            // UTF-8.
            get => Utf8.GetBytes(JsonConvert.SerializeObject(profiles, Formatting.Indented));
            set
            {
                // Input that deserializes to null counts as no profiles. The previous profiles are
                // dropped in either case.
                IList<GattServerProfile> loadProfiles = JsonConvert.DeserializeObject<IList<GattServerProfile>>(
                    Utf8.GetString(value, false)) ?? Array.Empty<GattServerProfile>();
                profiles.Clear();
                if (value != null)
                {
                    foreach (var profile in loadProfiles)
                    {
                        profiles.Add(profile);
                        foreach (var service in profile.Services)
                        {
                            // Services loaded from JSON carry no Manager and no change handler, so
                            // both are attached here. Later edits to them then raise a
                            // UserProfilesData change.
                            service.Manager = this;
                            service.PropertyChanged += Service_OnPropertyChanged;
                        }
                    }
                }

                Profiles.Clear();
                foreach (var profile in profiles)
                {
                    Profiles.Add(profile.Name);
                }

                // Going back to the first profile also rebuilds Services from the loaded data.
                Index = 0;
            }
        }

        /// <summary>
        /// Index into profiles array. Switches the Services collection to the corresponding
        /// profile.
        /// </summary>
        private int currentProfile;

        public int Index
        {
            get => currentProfile;
            set
            {
                // There is no range check: an index outside the list, such as 3 with two profiles,
                // leaves Services empty. Setting the same index again still rebuilds Services.
                currentProfile = value;
                OnPropertyChanged(nameof(Index));
                // Services is a separate copy of the profile's list, so any later addition has to
                // go to both, as AddService does.
                Services.Clear();
                foreach (var service in Profile)
                    Services.Add(service);
            }
        }

        /// <summary>
        /// List of profiles to choose from
        /// </summary>
        public ObservableCollection<string> Profiles { get; }

        /// <summary>
        /// Services collection of the current profile
        /// </summary>
        public ObservableCollection<GattServerService> Services { get; }

        /// <summary>
        /// Services of the current profile, or an empty collection if there is none
        /// </summary>
        private IList<GattServerService> Profile =>
            currentProfile >= 0 && currentProfile < profiles.Count
                ? profiles[currentProfile].Services
                : new ObservableCollection<GattServerService>();

        public void AddProfile(string profile)
        {
            // Adds the profile and its name in step, which keeps the indices of Profiles aligned
            // with profiles. Index is not changed, and nothing prevents duplicate names.
            var newProfile = new GattServerProfile { Name = profile, Services = new() };
            profiles.Add(newProfile);
            Profiles.Add(profile);
            OnPropertyChanged(nameof(UserProfilesData));
        }

        /// <summary>
        /// Adds a service to the current profile, based on its UUID
        /// </summary>
        /// <param name="uuid">UUID, of the form 0x0000</param>
        /// <returns>Added service object</returns>
        public GattServerService AddService(string uuid)
        {
            var newService = new GattServerService { Uuid = uuid, Manager = this };
            // Goes into the current profile's list and into the displayed copy. When Index is out
            // of range, the first add goes to a new collection that no profile holds.
            Profile.Add(newService);
            Services.Add(newService);
            OnPropertyChanged(nameof(UserProfilesData));
            newService.PropertyChanged += Service_OnPropertyChanged;
            return newService;
        }
        // Send notifications and indications after a local write
        public void Notify(GattServerCharacteristic characteristic, int connection)
        {
            // The arguments are the client's connection handle, the characteristic's value handle
            // and its current value.
            Device.Command(new(SendNotification, AtValue.From(connection), AtValue.From(characteristic.Handle),
                AtValue.From(characteristic.Value)));
        }
        public void Indicate(GattServerCharacteristic characteristic, int connection)
        {
            Device.Command(new(SendIndication, AtValue.From(connection), AtValue.From(characteristic.Handle),
                AtValue.From(characteristic.Value)));
        }

        /// <summary>
        /// Updates a simple value
        /// </summary>
        /// <param name="characteristic">characteristic</param>
        public void UpdateValue(GattServerCharacteristic characteristic)
        {
            // Stores the value on the device under the characteristic's handle, without addressing
            // any connection.
            Device.Command(new(SetValue, AtValue.From(characteristic.Handle), AtValue.From(characteristic.Value)));
        }

        private void Service_OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Any change inside a service is reported as a change of UserProfilesData.
            OnPropertyChanged(nameof(UserProfilesData));
        }

        /// <summary>
        /// Defines a (presumably user modified) service to the local device
        /// </summary>
        /// <param name="service">service to activate</param>
        public void Activate(GattServerService service)
        {
            // Only the UUID is sent for the service; its handle comes back in the response.
            Device.Command(new(DefineService, AtValue.From(service.Uuid)));
            foreach (var characteristic in service.Characteristics)
            {
                // The flag order matches the index order of SetAllProperties, from 0 for broadcast
                // to 6 for authenticated signed writes.
                bool[] properties =
                    { characteristic.Broadcast, characteristic.Read, characteristic.WriteWithoutResponse, characteristic.Write, characteristic.Notify, characteristic.Indicate, characteristic.AuthenticatedSignedWrites };
                List<AtValue> args =
                    new()
                    {
                        AtValue.From(characteristic.Uuid),
                        AtValue.From(properties),
                        AtValue.From(SecurityToInt(characteristic.ReadSecurity)),
                        AtValue.From(SecurityToInt(characteristic.WriteSecurity))
                    };
                // Host-controlled characteristics get no stored value and no length, so their
                // define command ends after the write security field.
                if (!characteristic.HostControlled)
                {
                    args.Add(AtValue.From(characteristic.Value));
                    // A MaxLength of zero or less leaves the length field out.
                    if (characteristic.MaxLength > 0)
                        args.Add(AtValue.From(characteristic.MaxLength));
                }

                var command = characteristic.HostControlled ? DefineHostControlledCharacteristic : DefineCharacteristic;

                Device.Command(new(command, args.ToArray()));
                foreach (var d in characteristic.Descriptors)
                {
                    var dArgs =
                        new List<AtValue>()
                        {
                            AtValue.From(d.Uuid),
                            AtValue.From(SecurityToInt(d.ReadSecurity)),
                            AtValue.From(SecurityToInt(d.WriteSecurity)),
                            AtValue.From(d.Value)
                        };
                    if (d.MaxLength > 0)
                        dArgs.Add(AtValue.From(d.MaxLength));
                    // Descriptor arguments are the UUID, the read and write security, the value
                    // and an optional length that is sent only when it is above zero.
                    Device.Command(new(DefineDescriptor, dArgs.ToArray()));
                }
            }

            // Closes the definition. Its successful response is what marks the service active.
            Device.Command(new(ActivateService));
        }

        /// <summary>
        /// Converts a GATT permission to an integer, 1=None, 2=Unauthenticated reads/writes required, 3=Authenticated
        /// </summary>
        /// <param name="encryption">required encryption</param>
        /// <returns>permission integer</returns>
        private static int SecurityToInt(GattEncryption encryption)
        {
            // Example: AuthenticatedRequired gives 3, and NoneRequired or any other value gives 1.
            return encryption switch
            {
                GattEncryption.UnauthenticatedRequired => 2,
                GattEncryption.AuthenticatedRequired => 3,
                _ => 1
            };
        }

        /// <summary>
        /// Converts an int to a GATT permission integer (2, 3) to a GattEncryption (default: 1, no encryption)
        /// </summary>
        /// <param name="i">permission integer</param>
        private static GattEncryption IntToEncryption(int i)
        {
            // Inverse of SecurityToInt. Both 1 and any unknown number, including the 0 fallback
            // that ToInt(0) produces, map to NoneRequired.
            return i switch
            {
                2 => GattEncryption.UnauthenticatedRequired,
                3 => GattEncryption.AuthenticatedRequired,
                _ => GattEncryption.NoneRequired
            };
        }

        /// <summary>
        /// Implements service registration and LDS commands
        /// </summary>
        protected override Device.CommandResponseHandler CommandResponse => OnCommandResponse;

        private void OnCommandResponse(Device d, AtCommand command, AtResponse response)
        {
            // Only successful responses assign handles. A failed define leaves its entry
            // unassigned and the tracked service and characteristic unchanged.
            if (command.Matches(DefineService) && response.Status == AtStatus.Ok)
            {
                // Field 0 of the command is the UUID as it was sent. The handle is the first field
                // of the first response line, and AssignHandle ignores an entry that already has
                // one.
                definingService = GetOrCreateService(command[0].ToString());
                definingService.AssignHandle(response[0][0].ToInt(GattEntry.UnassignedHandle));
            }
            else if ((command.Matches(DefineCharacteristic) || command.Matches(DefineHostControlledCharacteristic))
                     && response.Status == AtStatus.Ok && definingService != null)
            {
                definingCharacteristic = GetOrCreateCharacteristic(command);
                definingCharacteristic.AssignHandle(response[0][0].ToInt(GattEntry.UnassignedHandle));
                // The second field of the response is the CCCD handle.
                definingCharacteristic.AssignCccd(response[0][1].ToInt(GattEntry.UnassignedHandle));
            }
            else if (command.Matches(DefineDescriptor) &&
                     response.Status == AtStatus.Ok && definingCharacteristic != null)
            {
                // The descriptor is looked up, or created, under the characteristic defined most
                // recently.
                var descriptor = GetOrCreateDescriptor(command);
                descriptor.AssignHandle(response[0][0].ToInt(GattEntry.UnassignedHandle));
            }
            else if (command.Matches(ActivateService)
                && response.Status == AtStatus.Ok && definingService != null)
            {
                // Both tracking fields are cleared, so a later response for another service cannot
                // attach entries to this one.
                definingService.Activate();
                definingService = null;
                definingCharacteristic = null;
            }
        }

        private GattServerService GetOrCreateService(string uuid)
        {
            // Only the current profile is searched, and the first UUID match wins. A UUID not
            // found there is added to that profile as a new service.
            foreach (var locService in Profile)
                if (locService.Uuid == uuid)
                    return locService;
            return AddService(uuid);
        }

        private GattServerCharacteristic GetOrCreateCharacteristic(AtCommand command)
        {
            // Command fields mirror what Activate sends: 0 is the UUID, 1 the property flags, 2
            // and 3 the read and write security, 4 the value and 5 the maximum length. An existing
            // characteristic with that UUID is reused rather than duplicated.
            var uuid = command[0].ToString();
            foreach (var locChar in definingService.Characteristics)
                if (locChar.Uuid == uuid)
                    return locChar;
            // MaxLength falls back to MaximumMaxLength through ToInt, and security falls back to
            // NoneRequired through ToInt(0).
            var newChar = new GattServerCharacteristic
            {
                Uuid = uuid,
                ReadSecurity = IntToEncryption(command[2].ToInt(0)),
                WriteSecurity = IntToEncryption(command[3].ToInt(0)),
                HostControlled = command.Matches(DefineHostControlledCharacteristic),
                Value = command[4].ToString(),
                MaxLength = command[5].ToInt(GattServerCharacteristic.MaximumMaxLength)
            };
            newChar.SetAllProperties(command[1].ToFlags());
            definingService.Characteristics.Add(newChar);
            OnPropertyChanged(nameof(UserProfilesData));
            return newChar;
        }

        private GattServerDescriptor GetOrCreateDescriptor(AtCommand command)
        {
            // Descriptor command fields: 0 is the UUID, 1 and 2 the read and write security, 3 the
            // value and 4 the maximum length. A descriptor with the same UUID is reused.
            var uuid = command[0].ToString();
            foreach (var locDesc in definingCharacteristic.Descriptors)
                if (locDesc.Uuid == uuid)
                    return locDesc;
            var newDesc = new GattServerDescriptor
            {
                Uuid = uuid,
                ReadSecurity = IntToEncryption(command[1].ToInt(0)),
                WriteSecurity = IntToEncryption(command[2].ToInt(0)),
                Value = command[3].ToString(),
                MaxLength = command[4].ToInt(GattServerDescriptor.MaximumMaxLength)
            };
            definingCharacteristic.Descriptors.Add(newDesc);
            OnPropertyChanged(nameof(UserProfilesData));
            return newDesc;
        }

        /// <summary>
        /// Implements service read/write access
        /// </summary>
        protected override Device.UnsolicitedResponseHandler UnsolicitedResponse => OnUnsolicitedResponse;

        private void OnUnsolicitedResponse(Device d, UnsolicitedResponse response)
        {
            // On reset, FreeHandle all services
            if (response.Name == d.Greeting)
            {
                // Any definition in progress is dropped, and the services of every profile, not
                // only the current one, are freed.
                definingService = null;
                definingCharacteristic = null;
                foreach (var profile in profiles)
                    foreach (var service in profile.Services)
                        service.FreeHandle();
            }

            // Respond to read requests
            if (response.Name == ReadRequest)
            {
                // Field 0 is the connection handle, echoed in the reply, and field 1 is the
                // attribute handle. An unknown or inactive handle is answered with the error
                // command and the code "80".
                var value = GetValue(response[1].ToInt(0));
                var replyCommand
                    = value is not null
                    ? ReadRespond
                    : ReadError;
                var replyValue
                    = value is not null
                    ? AtValue.From(value.Value)
                    : AtValue.From("80");
                Device.Command(new(replyCommand, response[0], replyValue));
            }

            // Write requests: store the value or the subscription, and respond where required
            if (response.Name == WriteRequest)
            {
                // Setting Value on a characteristic runs its ValueChanged, which passes the new
                // value on to its subscribers or to the device.
                var value = GetValue(response[1].ToInt(0));
                if (value != null)
                    value.Value = response[2].ToString();
                else
                {
                    // A handle that matches no value may be a CCCD. In that case field 2 holds the
                    // subscription bytes for the connection in field 0, and no write response is
                    // sent.
                    var characteristic = GetCharacteristicByCccd(response[1].ToInt(0));
                    if (characteristic != null)
                    {
                        characteristic.SetSubscription(response[0].ToInt(0), response[2].ToBytes());
                        return;
                    }
                }

                // Writes to descriptors get no reply.
                if (value is GattServerDescriptor)
                    return;
                var c = value as GattServerCharacteristic;
                // A handle that is neither a value nor a CCCD is refused. A host-controlled
                // characteristic gets an explicit write response only when field 3 is positive,
                // and other characteristics get none.
                if (c == null)
                    Device.Command(new(WriteError, response[0], AtValue.From("80")));
                else if (c.HostControlled && response[3].ToInt(0) > 0)
                    Device.Command(new(WriteRespond, response[0]));
            }
        }

        // Retrieve value by handle for responses to ReadRequestCharacteristic and ReadRequestDescriptor responses
        private GattValue GetValue(int handle)
        {
            // Searches every profile and skips services that are not active. It returns the first
            // characteristic or descriptor whose handle matches, comparing each characteristic
            // before its descriptors.
            foreach (var profile in profiles) 
                foreach (var service in profile.Services)
                {
                    if (service.NotActive)
                        continue;
                    foreach (var c in service.Characteristics)
                    {
                        if (c.Handle == handle)
                            return c;
                        foreach (var d in c.Descriptors)
                            if (d.Handle == handle)
                                return d;
                    }
                }

            return null;
        }

        // Retrieve characteristic by CCCD handle for responses to WriteRequestCharacteristic
        private GattServerCharacteristic GetCharacteristicByCccd(int handle)
        {
            // CCCDs are matched only in active services, and characteristics without a CCCD hold
            // UnassignedHandle.
            foreach (var profile in profiles) 
                foreach (var service in profile.Services)
                {
                    if (service.NotActive)
                        continue;
                    foreach (var c in service.Characteristics)
                        if (c.Cccd == handle)
                            return c;
                }

            return null;
        }

        // INotifyPropertyChanged implementation
        public new event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event declared here with new, not the base class's event.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
            =>
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        // Data model
        public class GattServerProfile
        {
            /// <summary>
            /// The profile as stored in the JSON. Name is also the entry shown in Profiles.
            /// </summary>
            public string Name { get; set; }
            public List<GattServerService> Services { get; set; }
        }
    }
}
