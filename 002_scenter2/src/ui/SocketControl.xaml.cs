/*
 * A widget for the sockets of a Device: creates TCP or UDP sockets, connects, listens, writes text
 * to and closes the socket selected in the list, and logs what each socket writes and reads. The
 * sockets' events come from the device's reading thread, so the list is rebuilt on the UI thread.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;
using s_center2.u_connectXpress;

namespace s_center2.ui
{
    public sealed partial class SocketControl : UserControl, IWidgetContent
    {
        private SocketManager manager;

        /// <summary>
        /// The sockets whose events this control is subscribed to.
        /// </summary>
        private readonly List<AtSocket> watched = new();

        public SocketControl()
        {
            this.InitializeComponent();
        }

        public IProduct Product
        {
            get => manager?.Device;
            set
            {
                manager = (value as Device)?.GetManager<SocketManager>(DispatcherQueue);
                if (manager == null) return;
                manager.SocketCreated += Manager_SocketCreated;
                UpdateSockets();
            }
        }

        public IServiceCollection Services { get; set; }

        public Size DefaultSize => new Size(500, 500);

        public string GetDescription()
        {
            return "Sockets";
        }

        public bool AvailableForProduct(IProduct product)
        {
            return product is Device;
        }

        public void Dispose()
        {
            if (manager != null) manager.SocketCreated -= Manager_SocketCreated;
            foreach (var socket in watched) Unwatch(socket);
            watched.Clear();
        }

        private void Manager_SocketCreated(int handle)
        {
            DispatcherQueue.TryEnqueue(UpdateSockets);
        }

        /// <summary>
        /// Lists the manager's sockets (closed ones are already gone from it), keeps the selection
        /// and follows the events of the listed sockets only.
        /// </summary>
        private void UpdateSockets()
        {
            var selected = SocketList.SelectedItem as AtSocket;
            // A copy, as closed sockets leave the manager's list on the device's reading thread.
            var sockets = new List<AtSocket>(manager.Sockets);
            foreach (var socket in watched.FindAll(s => !sockets.Contains(s)))
            {
                Unwatch(socket);
                watched.Remove(socket);
            }

            SocketList.Items.Clear();
            foreach (var socket in sockets)
            {
                if (!watched.Contains(socket))
                {
                    socket.PropertyChanged += Socket_PropertyChanged;
                    socket.Written += Socket_Written;
                    socket.Read += Socket_Read;
                    watched.Add(socket);
                }
                // The row shows the socket's ToString, e.g. "0: TCP Connected to host:port".
                SocketList.Items.Add(socket);
            }
            SocketList.SelectedItem = selected != null && sockets.Contains(selected)
                ? selected
                : (sockets.Count > 0 ? sockets[sockets.Count - 1] : null);
        }

        private void Unwatch(AtSocket socket)
        {
            socket.PropertyChanged -= Socket_PropertyChanged;
            socket.Written -= Socket_Written;
            socket.Read -= Socket_Read;
        }

        private void Socket_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            DispatcherQueue.TryEnqueue(UpdateSockets);
        }

        private void Socket_Written(AtSocket socket, IList<byte> data)
        {
            Log.Append($"{socket.Handle} >> {Utf8.GetString(data)}\n");
        }

        private void Socket_Read(AtSocket socket, IList<byte> data)
        {
            Log.Append($"{socket.Handle} << {Utf8.GetString(data)}\n");
        }

        private void ButtonCreate_OnClick(object sender, RoutedEventArgs e)
        {
            manager?.CreateSocket(
                ComboBoxProtocol.SelectedIndex == 1 ? SocketProtocol.Udp : SocketProtocol.Tcp,
                ComboBoxIp.SelectedIndex == 1 ? InternetProtocol.Version6 : InternetProtocol.Version4);
        }

        private void ButtonConnect_OnClick(object sender, RoutedEventArgs e)
        {
            if (SocketList.SelectedItem is AtSocket socket && int.TryParse(TextBoxPort.Text, out var port))
            {
                socket.Connect(TextBoxHost.Text, port);
            }
        }

        private void ButtonListen_OnClick(object sender, RoutedEventArgs e)
        {
            if (SocketList.SelectedItem is AtSocket socket && int.TryParse(TextBoxLocalPort.Text, out var port))
            {
                socket.Listen(port);
            }
        }

        private void ButtonClose_OnClick(object sender, RoutedEventArgs e)
        {
            (SocketList.SelectedItem as AtSocket)?.Close();
        }

        private void ButtonWrite_OnClick(object sender, RoutedEventArgs e)
        {
            (SocketList.SelectedItem as AtSocket)?.Write(Utf8.GetBytes(TextBoxWrite.Text));
        }
    }
}
