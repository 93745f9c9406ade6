/*
 * Runs SocketManager against ModuleStandIn with real loopback TCP peers: an outgoing socket that
 * writes and reads, a listening socket that accepts a caller as a new socket, and closes from
 * either side. Sockets enter and leave manager.Sockets as the device's events are handled, so each
 * step waits with Until. Read fires on the device's thread, so Collect appends under a lock and
 * Text reads under the same lock.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using s_center2.u_connectXpress;
using Xunit;
using static OnStandIn;

public class SocketManagerTests
{
    static void Collect(AtSocket socket, StringBuilder into) =>
        socket.Read += (s, data) => { lock (into) into.Append(Encoding.UTF8.GetString(data.ToArray())); };

    static string Text(StringBuilder of) { lock (of) return of.ToString(); }

    [Fact]
    public void ConnectsWritesReadsTakesAnIncomingConnectionAndCloses()
    {
        using var module = ModuleStandIn.Start();
        var manager = Open(module).GetManager<SocketManager>(null);
        // Listening on port 0 lets the system choose a free port, which is read back from
        // LocalEndpoint.
        var peer = new TcpListener(IPAddress.Loopback, 0);
        peer.Start();

        manager.CreateSocket(SocketProtocol.Tcp, InternetProtocol.Version4);
        Until(() => manager.Sockets.Count == 1, "the created socket");
        var client = manager.Sockets[0];
        var read = new StringBuilder();
        Collect(client, read);
        client.Connect("127.0.0.1", ((IPEndPoint)peer.LocalEndpoint).Port);
        var accept = peer.AcceptTcpClientAsync();
        Assert.True(accept.Wait(Wait));
        using var accepted = accept.Result;
        Until(() => client.State == SocketState.Connected, "connected");
        // Quotes, commas and line breaks reach the peer as they were.
        var hello = "say \"hello\",\r\nbye";
        client.Write(Encoding.UTF8.GetBytes(hello));
        var stream = accepted.GetStream();
        stream.ReadTimeout = (int)Wait.TotalMilliseconds;
        // hello.Length equals its UTF-8 byte count only because the text is plain ASCII.
        var written = new byte[hello.Length];
        stream.ReadExactly(written);
        Assert.Equal(hello, Encoding.UTF8.GetString(written));
        stream.Write(Encoding.UTF8.GetBytes("world"));
        Until(() => Text(read) == "world", "the peer's data");

        manager.CreateSocket(SocketProtocol.Tcp, InternetProtocol.Version4);
        Until(() => manager.Sockets.Count == 2, "the listening socket");
        var listening = manager.Sockets[1];
        // Binding port 0 and stopping at once yields a port that was free a moment ago, for the
        // module to listen on.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        var port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        listening.Listen(port);
        Until(() => listening.State == SocketState.Listening, "listening");
        using var caller = new TcpClient("127.0.0.1", port);
        Until(() => manager.Sockets.Count == 3, "the incoming socket");
        var incoming = manager.Sockets[2];
        // The accepted connection gets a handle of its own and becomes the third socket, after the
        // client and the listener.
        Assert.NotEqual(listening.Handle, incoming.Handle);
        // The incoming socket's host and port describe the caller's end and may be filled in after
        // the socket appears, so the port is waited for.
        Until(() => incoming.Port == ((IPEndPoint)caller.Client.LocalEndPoint).Port, "the peer's address");
        Assert.Equal("127.0.0.1", incoming.Host);
        var heard = new StringBuilder();
        Collect(incoming, heard);
        caller.GetStream().Write(Encoding.UTF8.GetBytes("hi"));
        Until(() => Text(heard) == "hi", "data on the incoming socket");

        incoming.Close();
        Until(() => !manager.Sockets.Contains(incoming), "the closed socket dropped");
        caller.Client.ReceiveTimeout = (int)Wait.TotalMilliseconds;
        // Read returns 0 only when the other end has closed, so this shows that closing incoming
        // closed the caller's connection. The timeout keeps a failure from hanging.
        Assert.Equal(0, caller.GetStream().Read(new byte[1]));
        accepted.Close();
        // A close from the peer must both mark the client Closed and drop it from Sockets.
        Until(() => client.State == SocketState.Closed && !manager.Sockets.Contains(client), "the peer's close");
        peer.Stop();
    }

    [Fact]
    public void AnIncomingConnectionTakesTheListeningSocketsIpVersion()
    {
        using var module = ModuleStandIn.Start();
        var manager = Open(module).GetManager<SocketManager>(null);
        manager.CreateSocket(SocketProtocol.Tcp, InternetProtocol.Version6);
        Until(() => manager.Sockets.Count == 1, "the created socket");
        var free = new TcpListener(IPAddress.IPv6Loopback, 0);
        free.Start();
        var port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        manager.Sockets[0].Listen(port);
        Until(() => manager.Sockets[0].State == SocketState.Listening, "listening");

        using var caller = new TcpClient(AddressFamily.InterNetworkV6);
        caller.Connect(IPAddress.IPv6Loopback, port);
        Until(() => manager.Sockets.Count == 2, "the incoming socket");
        // The incoming socket must take Version6 from its listener.
        Assert.Equal((SocketProtocol.Tcp, InternetProtocol.Version6), (manager.Sockets[1].Protocol, manager.Sockets[1].IpVersion));
    }
}
