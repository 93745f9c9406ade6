/*
 * Tracks one module socket, identified by its handle, on a shared Device. The public methods only
 * send AT commands. State, Host and Port change later, when the device reports the command's
 * response through CommandResponse. Handlers ignore any response whose first value is not this
 * handle. Unsolicited events move a connecting socket to Connected, trigger a read when data
 * arrives, and send a close when the module reports the socket closed. A close response detaches
 * both handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;

namespace s_center2.u_connectXpress
{
    /// <summary>
    /// Represents a socket in a module.
    /// Created from a handle received from <see cref="SocketManager"/>.
    /// </summary>
    public class AtSocket : INotifyPropertyChanged
    {
        private const string ConnectEvent = "+UESOC";
        private const string DataEvent = "+UESODA";
        private const string ClosedEvent = "+UESOCL";

        private const string ConnectCommand = "AT+USOC";
        private const string ListenCommand = "AT+USOL";
        private const string PeerCommand = "AT+USOPA";
        private const string CloseCommand = "AT+USOCL";
        private const string WriteCommand = "AT+USOWB";
        private const string WriteStringCommand = "AT+USOWS";
        private const string ReadCommand = "AT+USORB";
        private const string ReadStringCommand = "AT+USORS";

        private readonly Device device;
        private SocketState state;
        private string host;
        private int port;

        public event PropertyChangedEventHandler PropertyChanged;
        public event Action<AtSocket, IList<byte>> Written;
        public event Action<AtSocket, IList<byte>> Read;

        /// <summary>
        /// Subscribing here means every response from the device passes through this socket's
        /// filters until a close command's response arrives.
        /// </summary>
        public AtSocket(Device device, int handle, SocketProtocol protocol, InternetProtocol ip, string remoteHost = null)
        {
            this.device = device;
            device.CommandResponse += CommandResponse;
            device.UnsolicitedResponse += UnsolicitedResponse;
            Handle = handle;
            Protocol = protocol;
            IpVersion = ip;

            // initial state depends on if a remote host is given during construction
            // as servers receive their connection through the listen command
            // whereas clients need to specify their destination
            state = string.IsNullOrEmpty(remoteHost) ? SocketState.Created : SocketState.Connected;
            // A null remoteHost becomes "", so Host is never null after construction.
            host = remoteHost ?? "";
            port = 0;
        }

        public int Handle { get; }

        public SocketProtocol Protocol { get; }

        public InternetProtocol IpVersion { get; }

        public SocketState State
        {
            get => state;
            private set
            {
                state = value;
                OnPropertyChanged();
            }
        }

        public string Host
        {
            get => host;
            set
            {
                host = value;
                OnPropertyChanged();
            }
        }

        public int Port
        {
            get => port;
            set
            {
                port = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Nothing changes yet. On an Ok response, TCP sockets become Connecting and UDP sockets
        /// become Connected. Host and Port are then taken from this command's arguments.
        /// </summary>
        public void Connect(string remoteHost, int remotePort)
        {
            device.Command(new AtCommand(
                ConnectCommand,
                AtValue.From(Handle),
                AtValue.From(remoteHost),
                AtValue.From(remotePort)
            ));
        }

        public void Listen(int localPort)
        {
            device.Command(new AtCommand(
                ListenCommand,
                AtValue.From(Handle),
                AtValue.From(localPort)
            ));
        }

        /// <summary>
        /// On Ok, the first response line supplies the peer host (second value, unquoted) and port
        /// (third value).
        /// </summary>
        public void Peer()
        {
            device.Command(new AtCommand(PeerCommand, AtValue.From(Handle)));
        }

        public void Close()
        {
            device.Command(new AtCommand(CloseCommand, AtValue.From(Handle)));
        }

        /// <summary>
        /// Sends the data as a binary payload, so quotes and line breaks in it go out unchanged.
        /// </summary>
        public void Write(IList<byte> data)
        {
            // The payload goes in as the command's binary data. Written fires with that payload
            // only after an Ok response.
            device.Command(new AtCommand(
                WriteCommand,
                data,
                AtValue.From(Handle)
            ));
        }

        public override string ToString()
        {
            var text = new StringBuilder();
            text.Append(Handle);
            text.Append(": ");
            text.Append(Protocol == SocketProtocol.Udp ? "UDP " : "TCP ");
            text.Append(
                State switch
                {
                    SocketState.Connecting => "Connecting to ",
                    SocketState.Connected => "Connected to ",
                    SocketState.Listening => "Listening on ",
                    SocketState.Closed => "Closed",
                    _ => "Ready",
                }
            );
            // Host and Port appear only for active states. For example, handle 2 over UDP,
            // Listening on 5000 with no host, gives "2: UDP Listening on 5000".
            if (State is not (SocketState.Created or SocketState.Closed) &&
                !string.IsNullOrEmpty(Host))
            {
                text.Append(Host);
                text.Append(':');
            }
            if (State is not (SocketState.Created or SocketState.Closed) &&
                Port != -1)
            {
                text.Append(Port);
            }

            return text.ToString();
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnWritten(IList<byte> data)
        {
            Written?.Invoke(this, data);
        }

        protected virtual void OnRead(IList<byte> data)
        {
            Read?.Invoke(this, data);
        }

        private void CommandResponse(Device d, AtCommand command, AtResponse response)
        {
            if (command[0].ToInt() != Handle)
            {
                return;
            }
            // This check comes before the status check, so even a failed close detaches the
            // handlers and marks the socket Closed.
            if (command.Matches(CloseCommand))
            {
                device.CommandResponse -= CommandResponse;
                device.UnsolicitedResponse -= UnsolicitedResponse;
                State = SocketState.Closed;
            }
            if (response.Status != AtStatus.Ok)
            {
                return;
            }

            if (command.Matches(ConnectCommand))
            {
                // A TCP socket waits in Connecting until the +UESOC event arrives; UDP has no such
                // event to wait for.
                State = Protocol == SocketProtocol.Tcp
                    ? SocketState.Connecting
                    : SocketState.Connected;
                Host = command[1].ToString();
                Port = command[2].ToInt();
            }
            if (command.Matches(ListenCommand))
            {
                State = SocketState.Listening;
                // The listen command's second argument is the local port.
                Port = command[1].ToInt();
            }
            if (command.Matches(PeerCommand))
            {
                Host = response[0][1].ToUnquotedString();
                Port = response[0][2].ToInt();
            }
            if (command.Matches(WriteCommand))
            {
                OnWritten(command.Payload);
            }
            if (command.Matches(WriteStringCommand))
            {
                // The string is truncated to the byte count the module reports. For example, 10
                // bytes sent with a reported 6 raise Written with the first 6.
                var bytes = Utf8.Strict.GetBytes(command[1].ToUnquotedString());
                var length = response[0][1].ToInt();
                if (length < bytes.Length)
                {
                    bytes = bytes[..length];
                }
                OnWritten(bytes);
            }
            if (command.Matches(ReadStringCommand))
            {
                // The third value of the read response, unquoted, is raised as the received bytes.
                OnRead(Utf8.GetBytes(response[0][2].ToUnquotedString()));
            }
        }

        private void UnsolicitedResponse(Device d, UnsolicitedResponse response)
        {
            if (response[0].ToInt() != Handle)
            {
                return;
            }

            if (response.Name.Equals(ConnectEvent))
            {
                State = SocketState.Connected;
            }
            // Arriving data is not delivered directly. A read is requested with the event's second
            // value, and the data comes back through the ReadStringCommand branch.
            if (response.Name.Equals(DataEvent))
            {
                device.Command(new AtCommand(
                    ReadStringCommand,
                    AtValue.From(Handle),
                    response[1]
                ));
            }
            // If the socket is closed, call close again to tidy up
            if (response.Name.Equals(ClosedEvent))
            {
                // The close command's response runs the cleanup branch in CommandResponse.
                Close();
            }
        }
    }
}
