/*
 * Runs a discovery through the BluetoothManager of a device opened on ModuleStandIn. It waits for
 * the one peer found to get its name and service data, then connects and disconnects that peer,
 * awaiting each step with Until.
 */
using s_center2.u_connectXpress;
using Xunit;
using static OnStandIn;

public class BluetoothManagerTests
{
    [Fact]
    public void DiscoversConnectsAndDisconnectsAPeer()
    {
        using var module = ModuleStandIn.Start();
        var manager = Open(module).GetManager<BluetoothManager>(null);

        manager.Discover();
        // The device is listed before its name and data are filled in.
        Until(() => manager.DiscoveredDevices.Count == 1 && manager.DiscoveredDevices[0].Services != "", "the peer discovered");
        Assert.False(manager.IsDiscovering);
        var peer = manager.DiscoveredDevices[0];
        Assert.Equal("Peer", peer.LocalName);
        Assert.Equal("0D18", peer.Services);

        peer.Connect();
        Until(() => peer.IsConnected, "+UEBTC");
        peer.Disconnect();
        Until(() => !peer.IsConnected, "+UEBTDC");
    }
}
