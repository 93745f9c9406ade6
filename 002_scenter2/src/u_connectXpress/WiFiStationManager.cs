/*
 * One Wi-Fi station of a device (wlan handle 0). Every method only sends a request; the properties
 * change when the module answers, or when its link and network events arrive, and each change
 * raises PropertyChanged with the property's name. The owning WiFiConnectionManager passes the
 * responses and events on, so they arrive on its dispatcher queue.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace s_center2.u_connectXpress
{
    public class WiFiStationManager : INotifyPropertyChanged
    {
        /// <summary>
        /// In the module's numbering: 0 open, 1 WPA, 2 EAP-TLS, 3 PEAP.
        /// </summary>
        public enum SecurityModes { Open, Wpa, EapTls, Peap }

        /// <summary>
        /// In the module's numbering: 0 static, 1 DHCP.
        /// </summary>
        public enum AddressModes { Static, Dhcp }

        private const string SsidCommand = "AT+UWSCP";
        private const string ReadSsidCommand = "AT+UWSCP?";
        private const string SecurityOpenCommand = "AT+UWSSO";
        private const string SecurityWpaCommand = "AT+UWSSW";
        private const string SecurityEapTlsCommand = "AT+UWSSE";
        private const string SecurityPeapCommand = "AT+UWSSP";
        private const string ReadSecurityCommand = "AT+UWSS?";
        private const string DhcpCommand = "AT+UWSIPD";
        private const string ReadAddressCommand = "AT+UWSIP?";
        private const string ConnectCommand = "AT+UWSC";
        private const string DisconnectCommand = "AT+UWSDC";
        private const string NetworkStatusCommand = "AT+UWSNST?";
        private const string StationStatusCommand = "AT+UWSST";

        private const string NetworkStatusLine = "+UWSNST";

        private const string LinkUpEvent = "+UEWLU";
        private const string LinkDownEvent = "+UEWLD";
        private const string NetworkUpEvent = "+UEWSNU";
        private const string NetworkDownEvent = "+UEWSND";

        private static readonly AtValue WlanHandle = AtValue.From(0);
        private static readonly AtValue RssiStatus = AtValue.From(4);

        private readonly WiFiConnectionManager connection;

        private string ssid = "";
        private SecurityModes securityMode;
        private int channel;
        private int rssi;
        private AddressModes addressMode;
        private string ip4Address = "";
        private string subnetMask = "";
        private string gateway = "";
        private string primaryDns = "";
        private string secondaryDns = "";
        private string ip6Address = "";
        private string bssid = "";

        public WiFiStationManager(WiFiConnectionManager connection)
        {
            this.connection = connection;
        }

        public Device Device => connection.Device;

        public string Ssid { get => ssid; private set => Ref.Set(ref ssid, value, OnPropertyChanged); }
        public SecurityModes SecurityMode { get => securityMode; private set => Ref.Set(ref securityMode, value, OnPropertyChanged); }
        public int Channel { get => channel; private set => Ref.Set(ref channel, value, OnPropertyChanged); }
        public int Rssi { get => rssi; private set => Ref.Set(ref rssi, value, OnPropertyChanged); }
        public AddressModes AddressMode { get => addressMode; private set => Ref.Set(ref addressMode, value, OnPropertyChanged); }
        public string Ip4Address { get => ip4Address; private set => Ref.Set(ref ip4Address, value, OnPropertyChanged); }
        public string SubnetMask { get => subnetMask; private set => Ref.Set(ref subnetMask, value, OnPropertyChanged); }
        public string Gateway { get => gateway; private set => Ref.Set(ref gateway, value, OnPropertyChanged); }
        public string PrimaryDns { get => primaryDns; private set => Ref.Set(ref primaryDns, value, OnPropertyChanged); }
        public string SecondaryDns { get => secondaryDns; private set => Ref.Set(ref secondaryDns, value, OnPropertyChanged); }
        public string Ip6Address { get => ip6Address; private set => Ref.Set(ref ip6Address, value, OnPropertyChanged); }
        public string Bssid { get => bssid; private set => Ref.Set(ref bssid, value, OnPropertyChanged); }

        #region Commands

        public void GetSsid() => Device.Command(new AtCommand(ReadSsidCommand));

        public void SetSsid(string value) => Device.Command(new AtCommand(SsidCommand, WlanHandle, Quoted(value)));

        public void SecurityCurrent() => Device.Command(new AtCommand(ReadSecurityCommand));

        public void SecurityOpen() => Device.Command(new AtCommand(SecurityOpenCommand, WlanHandle));

        /// <summary>
        /// Without wpa3Only the module accepts WPA2 or newer (threshold 0); with it, WPA3 only.
        /// </summary>
        public void SecurityWpa(string passphrase, bool wpa3Only) =>
            Device.Command(new AtCommand(SecurityWpaCommand, WlanHandle, Quoted(passphrase), AtValue.From(wpa3Only ? 1 : 0)));

        /// <summary>
        /// The names are those of certificates and keys already stored in the module.
        /// </summary>
        public void SecurityEapTls(string ca, string clientCertificate, string clientKey) =>
            Device.Command(new AtCommand(SecurityEapTlsCommand, WlanHandle, Quoted(ca), Quoted(clientCertificate), Quoted(clientKey)));

        public void SecurityPeap(string user, string password, string ca) =>
            Device.Command(new AtCommand(SecurityPeapCommand, WlanHandle, Quoted(user), Quoted(password), Quoted(ca)));

        public void AddressCurrent() => Device.Command(new AtCommand(ReadAddressCommand));

        public void AddressDhcp() => Device.Command(new AtCommand(DhcpCommand, WlanHandle));

        public void NetworkStatus() => Device.Command(new AtCommand(NetworkStatusCommand));

        public void UpdateRssi() => Device.Command(new AtCommand(StationStatusCommand, RssiStatus));

        /// <summary>
        /// The module answers OK at once; the link and network events follow when they come up, or
        /// a link-down event when the network is not found or refuses the credentials.
        /// </summary>
        public void Connect() => Device.Command(new AtCommand(ConnectCommand, WlanHandle));

        public void Disconnect() => Device.Command(new AtCommand(DisconnectCommand));

        private static AtValue Quoted(string value) => AtValue.From("\"" + value + "\"");

        #endregion
        #region Responses

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        internal void OnCommandResponse(AtCommand command, AtResponse response)
        {
            if (response.Status != AtStatus.Ok) return;

            // A setting is taken from the sent command once the module accepts it; a read takes
            // the second value of the first reply line.
            if (command.Matches(SsidCommand)) Ssid = command[1].ToUnquotedString();
            else if (command.Matches(ReadSsidCommand)) Ssid = response[0][1].ToUnquotedString();
            else if (command.Matches(SecurityOpenCommand)) SecurityMode = SecurityModes.Open;
            else if (command.Matches(SecurityWpaCommand)) SecurityMode = SecurityModes.Wpa;
            else if (command.Matches(SecurityEapTlsCommand)) SecurityMode = SecurityModes.EapTls;
            else if (command.Matches(SecurityPeapCommand)) SecurityMode = SecurityModes.Peap;
            else if (command.Matches(ReadSecurityCommand)) SecurityMode = (SecurityModes)response[0][1].ToInt();
            else if (command.Matches(DhcpCommand)) AddressMode = AddressModes.Dhcp;
            else if (command.Matches(ReadAddressCommand)) AddressMode = (AddressModes)response[0][1].ToInt();
            else if (command.Matches(StationStatusCommand) && command[0].ToInt() == RssiStatus.ToInt()) Rssi = response[0][1].ToInt();
            else if (command.Matches(NetworkStatusCommand))
            {
                foreach (var line in response.Lines)
                {
                    if (line.Name != NetworkStatusLine) continue;
                    var value = line[1].ToUnquotedString();
                    switch (line[0].ToInt(-1))
                    {
                        case 0: Ip4Address = value; break;
                        case 1: SubnetMask = value; break;
                        case 2: Gateway = value; break;
                        case 3: PrimaryDns = value; break;
                        case 4: SecondaryDns = value; break;
                        case 5: Ip6Address = value; break;
                    }
                }
            }
        }

        internal void OnUnsolicitedResponse(UnsolicitedResponse response)
        {
            if (response.Name == LinkUpEvent)
            {
                // The link event names the access point; the signal strength is asked for.
                Bssid = response[1].ToString();
                Channel = response[2].ToInt();
                UpdateRssi();
            }
            else if (response.Name == NetworkUpEvent)
            {
                NetworkStatus();
            }
            else if (response.Name == LinkDownEvent)
            {
                // Also the answer to a connect that failed; the settings stay as they were.
                Bssid = "";
                Channel = 0;
                Rssi = 0;
            }
            else if (response.Name == NetworkDownEvent)
            {
                Ip4Address = "";
                SubnetMask = "";
                Gateway = "";
                PrimaryDns = "";
                SecondaryDns = "";
                Ip6Address = "";
            }
        }

        #endregion
    }
}
