/*
 * Scans for access points and holds the device's Wi-Fi stations. Scan sends the scan command and
 * IsScanning stays set until its response arrives; each scan line then becomes a WiFiScanResult.
 * The stations are plain objects, so every response and event this manager receives is passed on
 * to them, on the same thread.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace s_center2.u_connectXpress
{
    public class WiFiConnectionManager : DeviceManager, INotifyPropertyChanged
    {
        private const string ScanCommand = "AT+UWSSC";
        private const string ScanLine = "+UWSSC";

        private bool scanning;

        public WiFiConnectionManager()
        {
            // One station, on wlan handle 0.
            Stations = new List<WiFiStationManager> { new WiFiStationManager(this) };
        }

        public bool IsScanning
        {
            get => scanning;
            private set => Ref.Set(ref scanning, value, OnPropertyChanged);
        }

        public IList<WiFiScanResult> ScanResults { get; private set; } = new List<WiFiScanResult>();

        public IList<WiFiStationManager> Stations { get; }

        public void Scan()
        {
            IsScanning = true;
            Device.Command(new AtCommand(ScanCommand));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        protected override Device.CommandResponseHandler CommandResponse => OnCommandResponse;

        private void OnCommandResponse(Device d, AtCommand command, AtResponse response)
        {
            if (command.Matches(ScanCommand))
            {
                // The results are replaced before the flag drops, so a listener that redraws when
                // scanning ends sees the new list; a failed scan keeps the old one.
                if (response.Status == AtStatus.Ok)
                {
                    ScanResults = response.Lines.Where(l => l.Name == ScanLine).Select(l => new WiFiScanResult(l)).ToList();
                    OnPropertyChanged(nameof(ScanResults));
                }
                IsScanning = false;
                return;
            }

            foreach (var station in Stations)
            {
                station.OnCommandResponse(command, response);
            }
        }

        protected override Device.UnsolicitedResponseHandler UnsolicitedResponse => OnUnsolicitedResponse;

        private void OnUnsolicitedResponse(Device d, UnsolicitedResponse response)
        {
            foreach (var station in Stations)
            {
                station.OnUnsolicitedResponse(response);
            }
        }
    }
}
