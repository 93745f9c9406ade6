/*
 * Drives WiFiConnectionManager and its first WiFiStationManager the way the Wi-Fi widgets do:
 * scanning, joining with WPA and DHCP, refreshing a station on a newly opened device, and links
 * that fail or are ended. Join sends security, SSID, address mode and connect in that order.
 * Results arrive through handlers on the device's reading thread, so the tests wait with Until or
 * a semaphore before comparing properties and the PropertyChanged names raised.
 */
using s_center2.u_connectXpress;
using Xunit;
using static OnStandIn;

/// <summary>
/// The Wi-Fi managers as the Wi-Fi widgets reach them, on a socket device connected to the stand-in
/// module (stubs/module/wifi.py lists the access points).
/// </summary>
public class WiFiTests
{
    static void Join(WiFiStationManager station, string ssid, string passphrase)
    {
        // The order WiFiCredentialControl sends them in.
        station.SecurityWpa(passphrase, false);
        station.SetSsid(ssid);
        station.AddressDhcp();
        station.Connect();
    }

    [Fact]
    public void ScanFillsTheResultsBeforeScanningEnds()
    {
        using var module = ModuleStandIn.Start();
        var manager = Open(module).GetManager<WiFiConnectionManager>(null);
        var changes = new List<string>();
        // Names are added under a lock because PropertyChanged is raised on the device's thread
        // while the test reads the list.
        manager.PropertyChanged += (_, e) => { lock (changes) changes.Add(e.PropertyName); };

        manager.Scan();
        Until(() => !manager.IsScanning && manager.ScanResults.Count > 0, "the scan results");

        // The scan widget redraws when scanning ends, so the list must already be new by then.
        lock (changes) Assert.Equal(new[] { "IsScanning", "ScanResults", "IsScanning" }, changes);
        Assert.Equal(new[] { "Office", "Guest", "Lab", "Home" }, manager.ScanResults.Select(r => r.Ssid));
        var office = manager.ScanResults[0];
        Assert.Equal(("0012F1A2B3C4", 6, -48), (office.Bssid, office.Channel, office.Rssi));
        // AuthenticationSuites is a flags value, and its string lists the short name of each set
        // flag, comma separated; Guest's string reads Open.
        Assert.Equal(AuthenticationSuite.PreSharedKey | AuthenticationSuite.Wpa2, office.AuthenticationSuites);
        Assert.Equal("PSK, WPA2", office.AuthenticationSuitesString);
        Assert.Equal("Open", manager.ScanResults[1].AuthenticationSuitesString);
        Assert.Equal("EAP, WPA2", manager.ScanResults[2].AuthenticationSuitesString);
    }

    [Fact]
    public void ConnectingWithWpaAndDhcpFillsTheStation()
    {
        using var module = ModuleStandIn.Start();
        var station = Open(module).GetManager<WiFiConnectionManager>(null).Stations[0];
        var changed = new HashSet<string>();
        station.PropertyChanged += (_, e) => { lock (changed) changed.Add(e.PropertyName); };

        Join(station, "Office", "office-pass");
        // Both values are awaited, since either may be set before the other.
        Until(() => station.Ip4Address == "192.168.1.23" && station.Rssi == -48, "the network up");

        Assert.Equal(("Office", "0012F1A2B3C4", 6), (station.Ssid, station.Bssid, station.Channel));
        Assert.Equal(WiFiStationManager.SecurityModes.Wpa, station.SecurityMode);
        Assert.Equal(WiFiStationManager.AddressModes.Dhcp, station.AddressMode);
        Assert.Equal(("255.255.255.0", "192.168.1.1", "8.8.8.8"), (station.SubnetMask, station.Gateway, station.SecondaryDns));
        Assert.Equal("fe80::212:f1ff:fea2:b3c4", station.Ip6Address);
        // The station widget redraws by these names.
        lock (changed) Assert.Superset(new HashSet<string> { "Ssid", "SecurityMode", "Channel", "Rssi", "AddressMode", "Ip4Address",
            "SubnetMask", "Gateway", "PrimaryDns", "SecondaryDns", "Ip6Address", "Bssid" }, changed);
    }

    [Fact]
    public void StationWidgetRefreshReadsAConnectedModule()
    {
        // The station widget of a newly opened device asks for everything it shows.
        using var module = ModuleStandIn.Start();
        var first = Open(module);
        var joined = first.GetManager<WiFiConnectionManager>(null).Stations[0];
        Join(joined, "Office", "office-pass");
        Until(() => joined.Ip4Address == "192.168.1.23", "the network up");
        // The module keeps the joined network after this device closes, so the second device's new
        // station learns it only from the reads below.
        first.Close();

        var station = Open(module).GetManager<WiFiConnectionManager>(null).Stations[0];
        station.GetSsid();
        station.AddressCurrent();
        station.SecurityCurrent();
        station.NetworkStatus();
        station.UpdateRssi();
        // The RSSI read is sent last, so once it has arrived the earlier replies have been handled
        // too, provided the module answers in order.
        Until(() => station.Rssi == -48, "the RSSI read");

        Assert.Equal(("Office", "192.168.1.23"), (station.Ssid, station.Ip4Address));
        Assert.Equal(WiFiStationManager.SecurityModes.Wpa, station.SecurityMode);
        Assert.Equal(WiFiStationManager.AddressModes.Dhcp, station.AddressMode);
    }

    [Fact]
    public void AnUnknownNetworkAndADisconnectLeaveTheStationDown()
    {
        using var module = ModuleStandIn.Start();
        var device = Open(module);
        var station = device.GetManager<WiFiConnectionManager>(null).Stations[0];
        var linkDown = new SemaphoreSlim(0);
        // Subscribed after the manager, so the manager has handled each event when this runs.
        device.UnsolicitedResponse += (_, r) => { if (r.Name == "+UEWLD") linkDown.Release(); };

        Join(station, "Nowhere", "office-pass");
        // The unknown SSID ends in a link-down event. Only the SSID that was set remains, and the
        // link fields stay empty or 0.
        Assert.True(linkDown.Wait(Wait));
        Assert.Equal(("Nowhere", "", 0, ""), (station.Ssid, station.Bssid, station.Channel, station.Ip4Address));

        Join(station, "Office", "office-pass");
        Until(() => station.Ip4Address == "192.168.1.23" && station.Rssi == -48, "the network up");
        station.Disconnect();
        // The semaphore was released once per link-down event, and the first release was taken
        // above, so this wait needs the event caused by Disconnect.
        Assert.True(linkDown.Wait(Wait));
        // The addresses may clear after the link-down event is handled, so they are awaited
        // separately.
        Until(() => station.Ip4Address == "" && station.Ip6Address == "", "the addresses gone");

        // The settings stay; the link and the addresses are gone.
        Assert.Equal(("Office", "", 0, 0), (station.Ssid, station.Bssid, station.Channel, station.Rssi));
        Assert.Equal(WiFiStationManager.SecurityModes.Wpa, station.SecurityMode);
    }
}
