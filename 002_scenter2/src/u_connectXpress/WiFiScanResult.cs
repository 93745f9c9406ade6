/*
 * Parses one Wi-Fi scan response line from seven positional values into read-only properties. It
 * turns the authentication and cipher bitmasks into readable, comma-separated names. ToString
 * writes the values back in the same order, with the SSID quoted and the authentication flags
 * written as an integer.
 */
using System.Collections.Generic;


namespace s_center2.u_connectXpress
{
    public class WiFiScanResult
    {
        /// <summary>
        /// Values are read by position from 0 to 6; each integer field becomes 0 when its value
        /// does not parse.
        /// </summary>
        public WiFiScanResult(ResponseLine line)
        {
            Bssid = line[0].ToString();
            Ssid = line[1].ToUnquotedString();
            Channel = line[2].ToInt(0);
            Rssi = line[3].ToInt(0);
            // The raw integer is cast directly to the flags enum, so combined bits are kept.
            AuthenticationSuites = (AuthenticationSuite)line[4].ToInt(0);
            UnicastCiphers = line[5].ToInt(0);
            GroupCiphers = line[6].ToInt(0);
        }


        public string Bssid
        { get; }

        public string Ssid
        { get; }

        public int Channel
        { get; }

        public int Rssi
        { get; }

        public AuthenticationSuite AuthenticationSuites
        { get; }

        public int UnicastCiphers
        { get; }

        public int GroupCiphers
        { get; }


        public string AuthenticationSuitesString
        {
            get
            {
                // Zero gives "Open" rather than an empty string.
                if (AuthenticationSuites == AuthenticationSuite.None)
                {
                    return "Open";
                }

                // Names are added in a fixed order. A nonzero value with none of the six checked
                // flags set gives an empty string.
                List<string> names = new List<string>();

                if ((AuthenticationSuites & AuthenticationSuite.SharedSecret) != 0)
                {
                    names.Add("shared secret");
                }
                if ((AuthenticationSuites & AuthenticationSuite.PreSharedKey) != 0)
                {
                    names.Add("PSK");
                }
                if ((AuthenticationSuites & AuthenticationSuite.Ieee8021XEapUnspecified) != 0)
                {
                    names.Add("EAP");
                }
                if ((AuthenticationSuites & AuthenticationSuite.Wpa) != 0)
                {
                    names.Add("WPA");
                }
                if ((AuthenticationSuites & AuthenticationSuite.Wpa2) != 0)
                {
                    names.Add("WPA2");
                }
                if ((AuthenticationSuites & AuthenticationSuite.Wpa3) != 0)
                {
                    names.Add("WPA3");
                }

                return string.Join(", ", names);
            }
        }

        public string UnicastCiphersString
        {
            get { return CipherString(UnicastCiphers); }
        }

        public string GroupCiphersString
        {
            get { return CipherString(GroupCiphers); }
        }


        /// <summary>
        /// Example: 0x0C gives "TKIP, AES/CCMP", 0 gives an empty string, and bits above 0x08 are
        /// ignored.
        /// </summary>
        private static string CipherString(int cipher)
        {
            List<string> names = new List<string>();

            if ((cipher & 0x01) != 0)
            {
                names.Add("WEP64");
            }
            if ((cipher & 0x02) != 0)
            {
                names.Add("WEP128");
            }
            if ((cipher & 0x04) != 0)
            {
                names.Add("TKIP");
            }
            if ((cipher & 0x08) != 0)
            {
                names.Add("AES/CCMP");
            }

            return string.Join(", ", names);
        }


        public override string ToString()
        {
            // The flags are written as their integer value and the SSID in quotes, matching the
            // order the constructor reads.
            return $"{Bssid},\"{Ssid}\",{Channel},{Rssi},{(int)AuthenticationSuites},{UnicastCiphers},{GroupCiphers}";
        }
    }
}
