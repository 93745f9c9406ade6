/*
 * Exercises the GATT client and server managers on ModuleStandIn, polling with Until, plus two
 * checks of server model objects that need no device. The client connects and waits for discovery
 * to fill in services and descriptors. It then writes and reads back a characteristic, reads a
 * descriptor, turns on notifications and disconnects. The server activates a service and lets the
 * module's peer subscribe, write and read through AT+XPEER commands. After the module restarts,
 * the service must show as inactive and editable and be activated again.
 */
using s_center2.u_connectXpress;
using Xunit;
using static OnStandIn;

public class GattTests
{
    [Fact]
    public void ClientDiscoversReadsWritesAndIsNotified()
    {
        using var module = ModuleStandIn.Start();
        var client = Open(module).GetManager<GattClientManager>(null);

        // In the form the widget asks for.
        client.Connect("00:12:F3:A4:B5:C6");
        Until(() => client.Services.Count == 2 && client.Services[1].Descriptors.Count == 2, "discovery");
        // The manager keeps the address without colons and with a trailing "p".
        Assert.Equal("0012F3A4B5C6p", client.Address);
        Assert.Equal("50656572", client.Services[0].Characteristics.Single().Value);
        Assert.Empty(client.Services[0].Descriptors);
        var service = client.Services[1];
        Assert.Equal("180D", service.Uuid);
        var measurement = service.Characteristics.Single(c => c.Uuid == "2A37");
        var control = service.Characteristics.Single(c => c.Uuid == "2A39");
        Assert.Equal("2902", measurement.Descriptors.Single().Uuid);
        var description = control.Descriptors.Single();
        Assert.Equal("2901", description.Uuid);

        control.FormattedValue = "CAFE";
        control.Value = "00";
        client.Read(control);
        Until(() => control.Value == "CAFE", "the written value read back");
        client.Read(description);
        Until(() => description.Value == "436F6E74726F6C", "the descriptor read");

        // Setting ConfigureNotify alone turns on notifications, and no other call is made before
        // the value arrives.
        measurement.ConfigureNotify = true;
        Until(() => measurement.Value == "01", "the notification");

        client.Disconnect();
        Until(() => client.Address == "" && client.Services.Count == 0, "+UEBTDC");
    }

    [Fact]
    public void ServerAnswersAPeerAndIsEditableAgainAfterTheGreeting()
    {
        using var module = ModuleStandIn.Start();
        var device = Open(module);
        var server = device.GetManager<GattServerManager>(null);
        server.AddProfile("test");
        var service = server.AddService("180D");
        var value = new GattServerCharacteristic { Uuid = "2A37", Read = true, Write = true, Notify = true, HostControlled = true };
        service.Characteristics.Add(value);
        var description = new GattServerDescriptor { Uuid = "2901", Value = "4142" };
        value.Descriptors.Add(description);

        server.Activate(service);
        Until(() => !service.NotActive, "activation");
        Assert.True(value.Handle > 0 && value.Cccd > 0 && description.Handle > 0);

        // The stand-in's peer subscribes, writes (the host answers and notifies it), then reads.
        Send(device, $"AT+XPEERW={value.Cccd},0100");
        Send(device, $"AT+XPEERW={value.Handle},CAFE");
        Until(() => value.Value == "CAFE", "the peer's write");
        Send(device, $"AT+XPEERR={value.Handle}");
        var h = value.Handle;
        // The peer's log is polled until it holds all three entries: the notification, the write
        // response and the read.
        Until(() => Send(device, "AT+XPEER?").Lines.Count == 3, "the peer's read answered");
        Assert.Equal(new[] { $"+XPEER:\"notification\",{h},CAFE", $"+XPEER:\"write response\",{h},", $"+XPEER:\"read\",{h},CAFE" },
            Send(device, "AT+XPEER?").Lines.Select(l => l.ToString()));

        Send(device, "AT+CPWROFF");
        // After the greeting the manager resets the handles, with Cccd going to -1, and makes the
        // items editable again.
        Until(() => service.NotActive && value.IsEditable && value.Cccd == -1 && description.IsEditable, "the greeting");
        server.Activate(service);
        Until(() => !service.NotActive && value.Handle > 0 && description.Handle > 0, "activation after the greeting");
    }

    [Fact]
    public void ARemovedCharacteristicsDescriptorsLeaveTheServicesList()
    {
        var service = new GattServerService();
        var kept = new GattServerCharacteristic { Uuid = "2A37" };
        var removed = new GattServerCharacteristic { Uuid = "2A38" };
        kept.Descriptors.Add(new GattServerDescriptor { Uuid = "2901" });
        removed.Descriptors.Add(new GattServerDescriptor { Uuid = "2902" });
        service.Characteristics.Add(kept);
        service.Characteristics.Add(removed);

        // As the service control's remove button does.
        service.Characteristics.Remove(removed);
        // The service's Descriptors are taken from its characteristics, so removing one also drops
        // its descriptors.
        Assert.Equal(kept.Descriptors, service.Descriptors);
    }

    [Fact]
    public void PropertyFlagsAreEncodedWithoutPaddingTheCallersList()
    {
        var flags = new List<bool> { false, true, false, true };
        // The four flags must encode as "0A", and the Count check shows that encoding leaves the
        // caller's list at four entries.
        Assert.Equal("0A", AtValue.From(flags).ToString());
        Assert.Equal(4, flags.Count);
    }
}
