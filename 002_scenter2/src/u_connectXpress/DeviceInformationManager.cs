/*
 * Queries and keeps a module's identity: application name, version, model, serial number, and its
 * Bluetooth, Wi-Fi station and access point addresses. Refresh sends an AT command for each value
 * that is still empty, or for all of them when forced. Responses arrive later through OnResponse,
 * which matches the command, stores the unquoted first parameter and raises PropertyChanged with
 * the property's name. Values are never cleared here, so a later Refresh without force only asks
 * for what is still missing.
 */
using System;
using static System.Array;


namespace s_center2.u_connectXpress
{
    public class DeviceInformationManager : DeviceManager
    {
        private const string InformationCommand = "ATI9";
        private const string ModelCommand = "AT+GMM";
        private const string CModelCommand = "AT+CGMM";
        private const string SerialNumberCommand = "AT+GSN";
        private const string CSerialNumberCommand = "AT+CGSN";
        private const string VersionCommand = "AT+GMR";
        private const string CVersionCommand = "AT+CGMR";
        private const string LocalAddressCommand = "AT+USYLA";

        /// <summary>
        /// Parameter values sent with AT+USYLA to select which local address is returned.
        /// </summary>
        private const int BtAddress = 0;
        private const int WsAddress = 1;
        private const int ApAddress = 2;

        public string Model { get; private set; }
        public string ApplicationName { get; private set; }
        public string Version { get; private set; }
        public string SerialNumber { get; private set; }

        public string BluetoothAddress { get; private set; }
        public string WiFiAddress { get; private set; }
        public string AccessPointAddress { get; private set; }

        /// <summary>
        /// Version has no query of its own here: ATI9 fills both ApplicationName and Version, and
        /// the version commands are only handled if they are sent elsewhere.
        /// </summary>
        public void Refresh(bool force = false)
        {
            CheckOrSend(force, ApplicationName, InformationCommand);

            CheckOrSend(force, Model, ModelCommand);

            CheckOrSend(force, SerialNumber, SerialNumberCommand);

            CheckOrSend(force, BluetoothAddress, LocalAddressCommand, AtValue.From(BtAddress));
            CheckOrSend(force, WiFiAddress, LocalAddressCommand, AtValue.From(WsAddress));
            CheckOrSend(force, AccessPointAddress, LocalAddressCommand, AtValue.From(ApAddress));
        }

        /// <summary>
        /// The value is only tested for being empty; a non-empty but stale value is re-queried only
        /// when force is true.
        /// </summary>
        void CheckOrSend(bool force, string value, string command, params AtValue[] values)
        {
            if (force || string.IsNullOrEmpty(value)) Device.Command(new AtCommand(command, values));

        }

        public event Action<DeviceInformationManager, string> PropertyChanged;

        protected override Device.CommandResponseHandler CommandResponse => OnResponse;

        public void OnResponse(Device d, AtCommand command, AtResponse response)
        {
            if (response.Status != AtStatus.Ok) return;

            // ATI9 replies with the version in parameter 0 and the application name in parameter 1
            // of the first line.
            if(command.Matches(InformationCommand))
            {
                ApplicationName = response[0][1].ToUnquotedString();
                Version = response[0][0].ToUnquotedString();

                OnPropertyChanged(nameof(ApplicationName));
                OnPropertyChanged(nameof(Version));
            }
            if (command.Matches(VersionCommand) || command.Matches(CVersionCommand))
            {
                Version = response[0][0].ToUnquotedString();
                OnPropertyChanged(nameof(Version));
            }

            if (command.Matches(ModelCommand) || command.Matches(CModelCommand))
            {
                Model = response[0][0].ToUnquotedString();
                OnPropertyChanged(nameof(Model));
            }

            if (command.Matches(SerialNumberCommand) || command.Matches(CSerialNumberCommand))
            {
                SerialNumber = response[0][0].ToUnquotedString();
                OnPropertyChanged(nameof(SerialNumber));
            }

            // The three address answers share one command, so the address kind comes from the
            // parameter of the sent command, not from the response. For example, AT+USYLA sent
            // with 1 stores its answer as WiFiAddress.
            if (command.Matches(LocalAddressCommand))
            {
                if (command[0].ToInt(BtAddress) == BtAddress)
                {
                    BluetoothAddress = response[0][0].ToUnquotedString();
                    OnPropertyChanged(nameof(BluetoothAddress));
                }

                if (command[0].ToInt(BtAddress) == WsAddress)
                {
                    WiFiAddress = response[0][0].ToUnquotedString();
                    OnPropertyChanged(nameof(WiFiAddress));
                }

                if (command[0].ToInt(BtAddress) == ApAddress)
                {
                    AccessPointAddress = response[0][0].ToUnquotedString();
                    OnPropertyChanged(nameof(AccessPointAddress));
                }
            }
        }

        protected void OnPropertyChanged(string property)
        {
            PropertyChanged?.Invoke(this, property);
        }
    }
}
