/*
 * Implements a Device over a System.Net socket, either TCP or UDP, that connects over IPv4 to a
 * host name and port. OpenInternal builds a fresh socket on every open, with two-second send and
 * receive timeouts. AsyncRead loops on the thread pool, receiving into one shared buffer and
 * reporting each byte count through OnRead. CloseInternal discards the socket, which makes
 * IsOpenInternal false, and that ends the read loop.
 */
using System.Net.Sockets;
using System.Threading.Tasks;
using Newtonsoft.Json;


namespace s_center2.u_connectXpress
{
    public class SocketDevice : Device
    {
        public enum SocketType
        {
            Tcp,
            Udp
        }


        private Socket socket;


        /// <summary>
        /// The name is the host that OpenInternal passes to ConnectAsync.
        /// </summary>
        public SocketDevice(string name, int port, SocketType type)
        {
            Name = name;
            Port = port;
            Type = type;
        }


        [JsonIgnore]
        public override string Id
        {
            // For example, Name "dev" and Port 23 give the Id "dev:23".
            get { return $"{Name}:{Port}"; }
        }

        public override string Name
        { get; }

        public int Port
        { get; }

        public SocketType Type
        { get; }


        protected override bool IsOpenInternal()
        {
            // False before the first open and after any close, because CloseInternal sets the
            // socket to null.
            return socket != null && socket.Connected;
        }

        protected override async Task<bool> OpenInternal()
        {
            // Any type other than Udp is treated as TCP.
            bool tcp = Type != SocketType.Udp;
            socket = new Socket(AddressFamily.InterNetwork, tcp ? System.Net.Sockets.SocketType.Stream : System.Net.Sockets.SocketType.Dgram, tcp ? ProtocolType.Tcp : ProtocolType.Udp);
            socket.ReceiveTimeout = 2000;
            socket.SendTimeout = 2000;

            try
            {
                await socket.ConnectAsync(Name, Port);

                return IsOpenInternal();
            }
            catch
            {
                // Discards the socket so IsOpenInternal reports closed after a failed connect, then
                // pauses like SerialPortDevice, so Device.Open retrying a refused connect does
                // not spin.
                CloseInternal();
                await Task.Delay(1000);

                return false;
            }
        }

        protected override void CloseInternal()
        {
            try
            {
                // With no socket this throws inside the try, and the exception is ignored.
                socket.Close();
            }
            catch
            { }

            socket = null;
        }

        protected override async Task<int> AsyncWrite(byte[] bytes)
        {
            try
            {
                // Any exception, including a call with no socket, yields 0 instead of propagating.
                return await socket.SendAsync(bytes, SocketFlags.None);
            }
            catch
            {
                return 0;
            }
        }

        protected override async Task AsyncRead(byte[] bytes)
        {
            await
            Task.Run(async () =>
            {
                while (IsOpenInternal())
                {
                    try
                    {
                        // After a close the socket is null, so this throws; the catch reports 0,
                        // and the loop condition then ends the loop.
                        int read = await socket.ReceiveAsync(bytes, SocketFlags.None);
                        // A TCP read of 0 bytes means the other end has closed; closing ends the loop.
                        if (read == 0 && Type != SocketType.Udp) CloseInternal();
                        OnRead(read);
                    }
                    catch
                    {
                        OnRead(0);
                    }
                }
            });
        }
    }
}
