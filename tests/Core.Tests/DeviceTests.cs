/*
 * Tests Device and its subclasses against ModuleStandIn, over TCP and over a pseudo-terminal.
 * Opened wires every Device event into its own blocking collection before opening. Take then reads
 * each in arrival order and fails after OnStandIn.Wait instead of hanging. The tests cover the
 * open and close state sequence and the context events are raised on, and an open cancelled by
 * Close. They also check answers matched to the very command instance sent, timeouts, unsolicited
 * events, binary payload framing, serial holds and the managers shared through GetManager.
 */
using System.Collections.Concurrent;
using System.IO.Ports;
using s_center2;
using s_center2.u_connectXpress;
using Xunit;
using static OnStandIn;

public class DeviceTests
{
    static T Take<T>(BlockingCollection<T> from)
    {
        // TryTake with a timeout turns a missing item into a failed assertion rather than a hung
        // test.
        Assert.True(from.TryTake(out var item, Wait), "nothing arrived in time");
        return item;
    }

    /// <summary>
    /// A device opened as the app's connect button does, with everything it raises collected.
    /// </summary>
    sealed class Opened : IDisposable
    {
        public readonly Device Device;
        public readonly BlockingCollection<(AtCommand command, AtResponse response)> Responses = new();
        public readonly BlockingCollection<UnsolicitedResponse> Events = new();
        public readonly BlockingCollection<Device.States> States = new();

        public Opened(Device device)
        {
            Device = device;
            // The handlers are attached before Open, so the Opening state is not missed.
            device.StateChange += (d, s) => States.Add(s);
            device.CommandResponse += (d, c, r) => Responses.Add((c, r));
            device.UnsolicitedResponse += (d, u) => Events.Add(u);
            // .Result blocks the constructor until the open finishes, and WaitAsync makes it throw
            // on timeout rather than wait forever.
            Assert.True(device.Open().WaitAsync(Wait).Result);
        }

        public void Dispose() => Device.Close();
    }

    static Opened Open(ModuleStandIn module) =>
        new(new SocketDevice("127.0.0.1", module.Port, SocketDevice.SocketType.Tcp));

    /// <summary>
    /// Runs what is posted to it on the pool, marked as its own, as a UI thread's context would.
    /// </summary>
    sealed class OpenersContext : SynchronizationContext
    {
        public override void Post(SendOrPostCallback d, object state) =>
            ThreadPool.QueueUserWorkItem(_ => { SetSynchronizationContext(this); d(state); });
    }

    [Fact]
    public async Task OpenCloseReopenAndTheModuleGoingAway()
    {
        var module = ModuleStandIn.Start();
        var context = new OpenersContext();
        // This is set before Open, so this context is current when the device is opened.
        SynchronizationContext.SetSynchronizationContext(context);
        using var opened = Open(module);
        var contexts = new BlockingCollection<SynchronizationContext>();
        // This handler is added after the first open, so it sees only Closed, Opening, Open and
        // the far-end Closed, which makes four contexts.
        opened.Device.StateChange += (d, s) => contexts.Add(SynchronizationContext.Current);
        opened.Device.Close();
        Assert.True(await opened.Device.Open().WaitAsync(Wait));
        Assert.Equal(AtStatus.Ok, Send(opened.Device, "AT").Status);
        // Disposing the module closes the far end, and the device must go Closed on its own.
        module.Dispose();

        // Select is lazy, so Assert.Equal is what takes the six states, in order.
        var states = Enumerable.Range(0, 6).Select(_ => Take(opened.States));
        Assert.Equal(new[] { Device.States.Opening, Device.States.Open, Device.States.Closed,
            Device.States.Opening, Device.States.Open, Device.States.Closed }, states);
        Assert.Equal(Device.States.Closed, opened.Device.State());
        // The far-end close too is raised on the context the device was opened from.
        Assert.All(Enumerable.Range(0, 4).Select(_ => Take(contexts)), c => Assert.Same(context, c));
    }

    [Fact]
    public async Task AnOpenCancelledByCloseGivesWayToTheNextOpen()
    {
        // Binding port 0 gets a free port from the OS, and stopping the listener leaves that port
        // for the module to take later.
        var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        free.Start();
        int port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        var device = new SocketDevice("127.0.0.1", port, SocketDevice.SocketType.Tcp);

        // Nothing listens yet, so the first open keeps retrying until Close cancels it.
        var cancelled = device.Open();
        device.Close();
        // The second open starts before anything listens and must succeed once the module starts
        // on that port.
        var live = device.Open();
        using var module = ModuleStandIn.Start(false, "--port", port.ToString());

        // The cancelled open completes with false rather than throwing.
        Assert.False(await cancelled.WaitAsync(Wait));
        Assert.True(await live.WaitAsync(Wait));
        Assert.Equal(Device.States.Open, device.State());
        device.Close();
    }

    [Fact]
    public void CommandsAreAnsweredInOrderWithTheirOwnInstance()
    {
        using var module = ModuleStandIn.Start();
        using var opened = Open(module);
        var commands = new[] { "ATI9", "AT+NOSUCH", "AT+USYLA=1" }.Select(AtCommand.From).ToList();
        // All three commands are sent without waiting for any answer.
        commands.ForEach(opened.Device.Command);

        var (identity, answer) = Take(opened.Responses);
        // Same checks reference identity: the answer carries the very instance sent.
        Assert.Same(commands[0], identity);
        Assert.Equal(AtStatus.Ok, answer.Status);
        Assert.Equal("OK", answer.StatusString);
        Assert.Equal("\"3.1.0-042\",\"NORA-W36\"", Assert.Single(answer.Lines).ToString());
        // A line without a name prefix has an empty Name.
        Assert.Equal("", answer[0].Name);
        Assert.Equal("NORA-W36", answer[0][1].ToUnquotedString());
        // Index 2 is past the line's two values, and the indexer gives AtValue.Empty rather than
        // throwing.
        Assert.Equal(AtValue.Empty, answer[0][2]);

        var (unknown, error) = Take(opened.Responses);
        Assert.Same(commands[1], unknown);
        Assert.Equal(AtStatus.Error, error.Status);
        Assert.Equal("ERROR", error.StatusString);

        var (address, named) = Take(opened.Responses);
        Assert.Same(commands[2], address);
        Assert.Equal("+USYLA", named[0].Name);
        Assert.Equal("D4CA6E9A0001", named[0][0].ToString());
    }

    [Fact]
    public void AnUnansweredCommandTimesOutAndTheNextStillGoesOut()
    {
        using var module = ModuleStandIn.Start();
        using var opened = Open(module);
        var silent = AtCommand.From("AT+XSILENT");
        var next = AtCommand.From("AT+GMM");
        // AT+XSILENT gets no answer, yet its Timeout must arrive before AT+GMM's answer, and
        // AT+GMM must still be answered.
        opened.Device.Command(silent);
        opened.Device.Command(next);

        var first = Take(opened.Responses);
        Assert.Same(silent, first.command);
        Assert.Equal(AtStatus.Timeout, first.response.Status);
        var second = Take(opened.Responses);
        Assert.Same(next, second.command);
        Assert.Equal(AtStatus.Ok, second.response.Status);
        Assert.Equal("NORA-W36", second.response[0][0].ToUnquotedString());
    }

    [Fact]
    public void EventsAndTheGreetingAreUnsolicited()
    {
        using var module = ModuleStandIn.Start();
        using var opened = Open(module);

        // AT+XURC makes the module emit the quoted text as an unsolicited line, while the
        // command's own answer holds one empty line.
        var ok = Send(opened.Device, "AT+XURC=\"+UUTEST:1,2\"");
        Assert.Equal("", Assert.Single(ok.Lines).ToString());
        var urc = Take(opened.Events);
        Assert.Equal("+UUTEST", urc.Name);
        // Index 1 is the second value of "+UUTEST:1,2".
        Assert.Equal(2, urc[1].ToInt());
        Assert.Equal(AtStatus.Ok, Send(opened.Device, "AT").Status);

        // AT+CPWROFF restarts the module, and its +STARTUP greeting must arrive as an event and
        // not inside a command answer; nothing else may be queued after it.
        Assert.Equal(AtStatus.Ok, Send(opened.Device, "AT+CPWROFF").Status);
        Assert.Equal("+STARTUP", Take(opened.Events).Name);
        Assert.Empty(opened.Events);
    }

    [Fact]
    public void ACommandWithABinaryPayloadIsFramed()
    {
        using var module = ModuleStandIn.Start();
        using var opened = Open(module);
        // The bytes 0 to 299 wrap around the byte range, so the payload holds every byte value,
        // including CR and LF.
        var payload = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
        var command = new AtCommand("AT+XPAYLOAD", payload, AtValue.From(7));
        opened.Device.Command(command);

        var (sent, response) = Take(opened.Responses);
        Assert.Same(command, sent);
        Assert.Equal(AtStatus.Ok, response.Status);
        // The module sends back the parameter 7, the payload length 300 and the payload bytes
        // themselves.
        Assert.Equal(7, response[0][0].ToInt());
        Assert.Equal(300, response[0][1].ToInt());
        Assert.Equal(payload, response[0][2].ToBytes());
    }

    [Fact]
    public void ASerialPortDeviceTalksOverThePseudoTerminal()
    {
        using var module = ModuleStandIn.Start(withTty: true);
        // module.Tty names the pseudo-terminal end that the SerialPortDevice opens, at 115200
        // baud, 8 data bits, no parity, one stop bit and no handshake.
        using var opened = new Opened(new SerialPortDevice(module.Tty, 115200, Handshake.None, 8, Parity.None, StopBits.One));

        var response = Send(opened.Device, "AT+GMR");
        Assert.Equal(AtStatus.Ok, response.Status);
        Assert.Equal("3.1.0-042", response[0][0].ToUnquotedString());

        // A hold whose work fails still gives the port back to the device.
        var hold = ((SerialPortDevice)opened.Device).HoldWhile<int>(() => throw new IOException("busy"));
        // The thrown exception comes back wrapped in an AggregateException through Wait, and the
        // next AT+GMR succeeds only if the hold gave the port back.
        Assert.IsType<IOException>(Assert.Throws<AggregateException>(() => hold.Wait(Wait)).InnerException);
        Assert.Equal(AtStatus.Ok, Send(opened.Device, "AT+GMR").Status);
    }

    [Fact]
    public void DeviceInformationIsReadThroughTheSharedManager()
    {
        using var module = ModuleStandIn.Start();
        using var opened = Open(module);
        var manager = opened.Device.GetManager<DeviceInformationManager>(null);
        // GetManager gives one instance per device and manager type.
        Assert.Same(manager, opened.Device.GetManager<DeviceInformationManager>(null));
        var changed = new BlockingCollection<string>();
        manager.PropertyChanged += (m, name) => changed.Add(name);

        manager.Refresh();

        // The seven names are sorted because the order in which they arrive is not fixed.
        var names = Enumerable.Range(0, 7).Select(_ => Take(changed)).OrderBy(n => n);
        Assert.Equal(new[] { "AccessPointAddress", "ApplicationName", "BluetoothAddress", "Model",
            "SerialNumber", "Version", "WiFiAddress" }, names);
        // Initialised once: each answer is handled once.
        Assert.False(changed.TryTake(out _, 500));
        Assert.Equal("NORA-W36", manager.Model);
        Assert.Equal("3.1.0-042", manager.Version);
        // The serial number must be exactly 15 digits.
        Assert.Matches("^[0-9]{15}$", manager.SerialNumber);
        Assert.Equal(new[] { "D4CA6E9A0000", "D4CA6E9A0001", "D4CA6E9A0002" },
            new[] { manager.BluetoothAddress, manager.WiFiAddress, manager.AccessPointAddress });
    }

    [Fact]
    public void TheModelAnswerFetchesAndCachesTheHelpLinks()
    {
        using var module = ModuleStandIn.Start();
        using var opened = Open(module);
        var cacheRoot = Directory.CreateTempSubdirectory("cache").FullName;
        // The web root is set to this machine, as a setting would; the metadata comes from the
        // app's own override service.
        var web = new OverrideWebService(new WebService());
        // The second entry has no Url and must be left out of Links.
        web.SetOverride("http://127.0.0.1/products/nora-w3/help/metadata.json", Utf8.GetBytes(
            "[{\"Type\":\"pdf\",\"Product\":\"NORA-W3\",\"Item\":\"Data sheet\",\"Url\":\"http://127.0.0.1/ds.pdf\"},{\"Item\":\"No link\"}]"));
        var help = opened.Device.GetManager<DeviceHelpManager>(null);
        help.AssignCache(new Cache(web, new FileService(), "http://127.0.0.1", cacheRoot));
        var changed = new BlockingCollection<string>();
        help.PropertyChanged += (m, e) => changed.Add(e.PropertyName);

        // AT+GMM is sent directly and not through the help manager; the model answer alone makes
        // it fetch the links.
        Assert.Equal(AtStatus.Ok, Send(opened.Device, "AT+GMM").Status);

        Assert.Equal("Links", Take(changed));
        Assert.Equal("NORA-W36", opened.Device.Description);
        Assert.Equal(new[] { ("Data sheet", "http://127.0.0.1/ds.pdf") }, help.Links);
        // The cache stores the metadata under cacheRoot along the URL's path.
        Assert.True(File.Exists(Path.Combine(cacheRoot, "products", "nora-w3", "help", "metadata.json")));
    }
}
