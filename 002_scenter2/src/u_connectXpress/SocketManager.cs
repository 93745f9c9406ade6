/*
 * Tracks the sockets an AT-command module reports. CreateSocket only sends AT+USOCR. The socket is
 * recorded when OnCommandResponse sees an OK reply, which gives its handle, with protocol and IP
 * version read back from the command's own arguments. A +UESOIC unsolicited event adds a socket
 * accepted on a listening socket. Every added socket is watched for property changes and removed
 * once its State becomes Closed. SocketCreated fires with each new handle. Both handlers reach the
 * base class through the two overridden handler properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;


namespace s_center2.u_connectXpress
{
    public class SocketManager : DeviceManager
    {
        private const string IncomingEvent = "+UESOIC";
        private const string CreateCommand = "AT+USOCR";

        /// <summary>
        /// These protocol numbers are the first command argument and are matched again in
        /// OnCommandResponse; any value other than UdpInt is read back as TCP.
        /// </summary>
        private const int TcpInt = 0x06;
        private const int UdpInt = 0x11;


        /// <summary>
        /// Holds only sockets that have not yet reported Closed.
        /// </summary>
        private readonly List<AtSocket> sockets;


        public SocketManager()
        {
            sockets = new List<AtSocket>();
        }


        public IList<AtSocket> Sockets
        {
            get { return sockets.AsReadOnly(); }
        }


        public void CreateSocket(SocketProtocol protocol, InternetProtocol ip)
        {
            // For example, UDP over IPv6 sends the arguments 0x11 and 1, and TCP over IPv4 sends
            // 0x06 and 0.
            int proto = protocol == SocketProtocol.Udp ? UdpInt : TcpInt;
            int ipv = ip == InternetProtocol.Version6 ? 1 : 0;
            // No socket is added here; it appears only once the OK response reaches
            // OnCommandResponse.
            Device.Command(new AtCommand(CreateCommand, AtValue.From(proto), AtValue.From(ipv)));
        }


        public event Action<int> SocketCreated;


        protected void OnCreate(int id)
        {
            SocketCreated?.Invoke(id);
        }

        protected override Device.CommandResponseHandler CommandResponse
        {
            get { return OnCommandResponse; }
        }

        protected override Device.UnsolicitedResponseHandler UnsolicitedResponse
        {
            get { return OnUnsolicitedResponse; }
        }


        private void AddSocket(AtSocket socket)
        {
            sockets.Add(socket);
            // The subscription lets a socket remove itself from the list when it closes.
            socket.PropertyChanged += Socket_PropertyChanged;
            OnCreate(socket.Handle);
        }

        private void Socket_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            AtSocket socket = sender as AtSocket;

            // Only a change of State to Closed removes the socket. Unsubscribing first means the
            // list stops tracking that socket.
            if (socket != null && args.PropertyName == "State" && socket.State == SocketState.Closed)
            {
                socket.PropertyChanged -= Socket_PropertyChanged;
                sockets.Remove(socket);
            }
        }

        private void OnCommandResponse(Device d, AtCommand command, AtResponse response)
        {
            // Error responses and responses to other commands are ignored.
            if (response.Status == AtStatus.Ok && command.Matches(CreateCommand))
            {
                // The handle is the first value of the first response line, or 0 if it does not
                // parse as a number.
                int handle = response[0][0].ToInt(0);
                // The response carries only the handle, so protocol and IP version are recovered
                // from the command's arguments.
                SocketProtocol protocol = command[0].ToInt(0) == UdpInt ? SocketProtocol.Udp : SocketProtocol.Tcp;
                InternetProtocol ip = command[1].ToInt(0) == 1 ? InternetProtocol.Version6 : InternetProtocol.Version4;
                // A created socket has no initial data, unlike one accepted through the incoming
                // event.
                AtSocket newSocket = new AtSocket(this.Device, handle, protocol, ip, null);
                AddSocket(newSocket);
            }
        }

        private void OnUnsolicitedResponse(Device d, UnsolicitedResponse response)
        {
            if (response.Name.Equals(IncomingEvent))
            {
                // The event's first value is the handle of the new socket, its third that of the
                // listening socket.
                int handle = response[0].ToInt(0);
                // The default of -1 normally matches no socket, which selects the fallbacks below.
                int listeningHandle = response[2].ToInt(-1);
                // Protocol and IP version are copied from the listening socket; if it is not
                // known, TCP over IPv4 is assumed.
                AtSocket socket = sockets.Find(s => s.Handle == listeningHandle);
                SocketProtocol prot = socket?.Protocol ?? SocketProtocol.Tcp;     //hard to tell in advance... might have to default to Tcp
                InternetProtocol ip = socket?.IpVersion ?? InternetProtocol.Version4;
                // The second value, with its quotes removed, becomes the new socket's data.
                string data = response[1].ToUnquotedString();
                AtSocket newSocket = new AtSocket(this.Device, handle, prot, ip, data);
                AddSocket(newSocket);
                // Peer runs after AddSocket, so SocketCreated has already fired for this handle.
                newSocket.Peer();
            }
        }
    }
}
