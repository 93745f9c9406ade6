/*
 * Models one device found by a Bluetooth scan and raises change notifications so bound views can
 * follow it. BluetoothManager creates each instance, feeds it RSSI, name and advertising bytes
 * from scan results, and sets Handle from connection events. Connect and Disconnect only forward
 * to that manager, so the connection state here changes only when the manager later assigns or
 * clears Handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace s_center2.u_connectXpress
{
    public class BluetoothDevice : INotifyPropertyChanged
    {
        /// <summary>
        /// A handle equal to this value means no link is open, which is what IsConnected tests.
        /// </summary>
        public const int UnassignedHandle = -1;
        private readonly BluetoothManager manager;
        private readonly List<string> services;

        private int handle = UnassignedHandle;
        private string name = "";
        /// <summary>
        /// Int32.MinValue marks that no signal strength has been reported yet.
        /// </summary>
        private int rssi = Int32.MinValue;

        public BluetoothDevice(BluetoothManager manager, string address)
        {
            this.manager = manager;
            services = new List<string>();
            Address = address;
            handle = UnassignedHandle;
        }

        public string Address { get; }

        /// <summary>
        /// The raw address is expected as twelve characters, so "0123456789AB" becomes
        /// "01:23:45:67:89:AB". A shorter address makes Substring throw and the raw text is
        /// returned. Characters past the twelfth are dropped.
        /// </summary>
        public string FormattedAddress
        {
            get 
            {
                try
                {
                    return $"{Address.Substring(0, 2)}:{Address.Substring(2, 2)}:{Address.Substring(4, 2)}:{Address.Substring(6, 2)}:{Address.Substring(8, 2)}:{Address.Substring(10, 2)}";
                }
                catch
                {
                    return Address;
                }
            }
        }

        public bool IsConnected => Handle != UnassignedHandle;

        public int Handle
        {
            get => handle;
            set
            {
                // Ref.Set's result gates the second notification, so IsConnected is announced only
                // when the Handle setter reports a change.
                if (Ref.Set(ref handle, value, OnPropertyChanged))
                {
                    OnPropertyChanged(nameof(IsConnected));
                }
            }
        }

        public string LocalName
        {
            get => name;
            set
            {
                // Empty names are ignored, so a later scan line without a name keeps the name
                // already shown.
                if (!String.IsNullOrEmpty(value))
                {
                    Ref.Set(ref name, value, OnPropertyChanged);
                }
            }
        }

        public int Rssi
        {
            get => rssi;
            set
            {
                Ref.Set(ref rssi, value, OnPropertyChanged);
            }
        }

        public string Services => String.Join("\r\n", services);

        public event PropertyChangedEventHandler? PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// Walks length-type-value records: each length byte counts the type byte plus the payload.
        /// For [3, 0x03, 0x0F, 0x18], the length is 3 and the type is 3. The payload is the 2 bytes
        /// at index 2, and index then jumps by 4 to the next record. Types 2 to 7 are the service
        /// UUID list types of Bluetooth advertising data. Their payloads are kept as hex text,
        /// without duplicates, across repeated scans.
        /// </summary>
        public void AddData(IList<byte> data)
        {
            try
            {
                var index = 0;
                while (index < data.Count)
                {
                    var length = data[index];
                    var type = data[index + 1];
                    var subsection = new Slice<byte>(data, index + 2, length - 1);
                    if (type >= 2 && type <= 7)
                    {
                        var service = AtValue.From(subsection, AtValue.ByteConversion.Hex).ToString();
                        if (!services.Contains(service))
                        {
                            services.Add(service);
                            OnPropertyChanged(nameof(Services));
                        }
                    }
                    // A truncated final record makes an index run past the end and throw. Services
                    // added before that point stay.
                    index += length + 1;
                }
            }
            catch
            {
                // Exception from an invalid input
            }
        }

        public void Connect() => manager.Connect(Address);

        public void Disconnect() => manager.Disconnect(Handle);
    }
}
