/*
 * Drives a page that builds an IProduct from user input and hands it out through AddClick. The
 * product is either a serial EVK device built from COM port settings, or a Locate engine that is
 * typed in by host and port or picked from hosts found by a Zeroconf (mDNS) browse. UpdateUi is
 * the one redraw point: type changes, the advanced toggle and the manual-connect, search and
 * cancel buttons all call it. It also starts discovery when Locate is selected without manual
 * entry. Each discovery pass is tied to the search token source, which the next UpdateUi cancels
 * and replaces, and its results land in LocateHosts, shown as a list whose rows carry their own
 * connect button.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Zeroconf;
using s_center2.u_connectXpress;
using s_center2.u_Locate;

namespace s_center2.ui
{
    public sealed partial class AddProductPage
    {
        /// <summary>
        /// Indices into ComboBoxType; the whole page compares SelectedIndex against these, so they
        /// must match the order of its items.
        /// </summary>
        private const int SelectEvk = 0;
        private const int SelectLocate = 1;
        
        /// <summary>
        /// Whether advanced parameters are shown and read; when false, GenerateDevice,
        /// ConfigureDevice and CharacterCodeOrDefault fall back to fixed defaults.
        /// </summary>
        private bool advanced = false;
        /// <summary>
        /// Token source of the current discovery pass; each UpdateUi cancels it and stores a fresh
        /// one.
        /// </summary>
        private CancellationTokenSource search = new();

        /// <summary>
        /// Discovered engines, keyed by Zeroconf display name with the IP address as value;
        /// OnSearch replaces the whole dictionary per pass rather than editing it.
        /// </summary>
        public Dictionary<string, string> LocateHosts { get; set; } = new();

        public AddProductPage()
        {
            this.InitializeComponent();
        }

        public void SetComPortList(IEnumerable<string> serialPorts)
        {
            ComboBoxComPort.ReplaceItems(serialPorts);
        }

        /// <summary>
        /// Changing SelectedIndex raises ComboBoxType_OnSelectionChanged, which redraws the page
        /// once it is loaded.
        /// </summary>
        public void SetSerialEvk()
        {
            ComboBoxType.SelectedIndex = SelectEvk;
        }

        public void SetLocate()
        {
            ComboBoxType.SelectedIndex = SelectLocate;
        }

        /// <summary>
        /// If true then the host is entered manually instead of searched for
        /// </summary>
        public bool IsManualConnect { get; set; } = false;

        /// <summary>
        /// Raised by the refresh button; the page never enumerates ports itself, so the list
        /// changes only when SetComPortList is called.
        /// </summary>
        public event EventHandler RefreshClick;

        /// <summary>
        /// Carries the built product; raised both by the Add button and by a discovered host's
        /// connect button.
        /// </summary>
        public event EventHandler<ProductRoutedEventArgs> AddClick;
        public event EventHandler CancelClick;

        public class ProductRoutedEventArgs : RoutedEventArgs
        {
            public ProductRoutedEventArgs(IProduct product)
            {
                Product = product;
            }

            public IProduct Product { get; }
        }

        private void ComboBoxType_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection changes before the page has loaded do not redraw.
            if(!IsLoaded) return;
            UpdateUi();
        }

        private void RefreshComPorts_OnClick(object sender, RoutedEventArgs e)
        {
            OnRefreshClick();
        }

        private void ButtonToggleAdvanced_OnClick(object sender, RoutedEventArgs e)
        {
            advanced = !advanced;
            UpdateUi();
        }

        private async void UpdateUi()
        {
            bool isSerialEvk = ComboBoxType.SelectedIndex == SelectEvk;
            bool isLocate = ComboBoxType.SelectedIndex == SelectLocate;

            // A new pass cancels the one before it, so an older search cannot overwrite the list.
            search.Cancel();
            // The new source is both stored as the current search and kept locally, so this pass
            // keeps its own token even after a later call replaces the field.
            CancellationTokenSource source = search = new CancellationTokenSource();
            CancellationToken ct = source.Token;

            // Cancel task if manual connect
            if(IsManualConnect) source.Cancel();

            GridBasicComPort.Visibility = isSerialEvk ? Visibility.Visible : Visibility.Collapsed;
            
            // The baud rate is free text only in advanced mode; GenerateDevice then parses Text
            // instead of using SelectedItem.
            ComboBoxBaudRate.IsEditable = advanced;

            GridAdvancedComPort.Visibility = isSerialEvk && advanced ? Visibility.Visible : Visibility.Collapsed;
            // Locate has no advanced settings, so the advanced grid and its toggle are hidden for
            // it, while the advanced flag itself keeps its value.
            GridAdvanced.Visibility = advanced && !isLocate ? Visibility.Visible : Visibility.Collapsed;
            ButtonToggleAdvanced.Content = advanced ? "Basic parameters" : "Advanced parameters";
            ButtonToggleAdvanced.Visibility = isLocate ? Visibility.Collapsed : Visibility.Visible;

            // Manual host and port entry shows for Locate only in manual mode; in discovery mode
            // the search grid shows instead, and the Add panel is hidden because each found host
            // is added from its own row.
            GridLocate.Visibility = AddButtonSearch.Visibility = isLocate && !isSerialEvk && IsManualConnect ? Visibility.Visible : Visibility.Collapsed;
            GridLocateSearch.Visibility = isLocate && !isSerialEvk && !IsManualConnect ? Visibility.Visible : Visibility.Collapsed;
            AddButtonPanel.Visibility = !isLocate || IsManualConnect ? Visibility.Visible : Visibility.Collapsed;

            if (isLocate && !isSerialEvk && !IsManualConnect)
            {
                // Clearing the list first keeps the previous pass's results off screen while the
                // new one runs.
                ulocateHostsList.ItemsSource = null;
                try
                {
                    await FindLocateInstances(ct, source);
                }
                catch (OperationCanceledException)
                {
                    // A later UpdateUi took over the search
                }
            }

        }

        /// <summary>
        /// Runs at most one discovery pass: the loop body ends by cancelling cts, whose token is
        /// ct, and an OnSearch cancelled by a later UpdateUi throws out of the loop.
        /// </summary>
        private async Task FindLocateInstances(CancellationToken ct, CancellationTokenSource cts)
        {
            while (!ct.IsCancellationRequested)
            {
                // The progress state is queued on the dispatcher and skipped if the pass was
                // cancelled before it runs.
                DispatcherQueue.TryEnqueue(() =>
                {
                    if (ct.IsCancellationRequested) return;
                    ProgressRing.IsActive = true;
                    ProgressRing.Visibility = Visibility.Visible;
                    ButtonSearch.IsEnabled = false;
                });
                await Task.Delay(1000);
                // OnSearch cancels cts itself after publishing, so ct is already cancelled when it
                // returns; a cancellation by a later UpdateUi throws instead and ends this method
                // here.
                await OnSearch(cts, ct);
                // After the await the method is back on the calling UI thread, so the list is set
                // directly from a snapshot of KeyValuePair entries, which ButtonConnect_Click
                // reads back from each row's DataContext.
                ulocateHostsList.ItemsSource = LocateHosts.ToList();

                // Because OnSearch has already cancelled ct, the check inside this queued callback
                // returns early; the state is reset by the direct assignments below.
                DispatcherQueue.TryEnqueue(() =>
                {
                    if (ct.IsCancellationRequested) return;
                    ButtonSearch.IsEnabled = true;
                    ProgressRing.IsActive = false;
                    ProgressRing.Visibility = Visibility.Collapsed;
                    GridLocateSearch.Visibility = Visibility.Visible;
                });
                // Cancelling here ends the while loop after this single pass.
                cts.Cancel();

                // These direct assignments restore the search button and hide the ring whatever
                // the token state is.
                ButtonSearch.IsEnabled = true;
                ProgressRing.IsActive = false;
                ProgressRing.Visibility = Visibility.Collapsed;
            }
        }

        private void ButtonAdd_OnClick(object sender, RoutedEventArgs e)
        {
            // For Locate, an empty host or a port that does not parse as an integer stops the add
            // with a dialog; this check is what lets GenerateLocate call int.Parse without a try.
            if(ComboBoxType.SelectedIndex == SelectLocate 
               && (string.IsNullOrEmpty(TextBoxHost.Text) || !int.TryParse(TextBoxPort.Text, out _)))
            {
                Dialog.ShowDialog(this, "Error", "Please complete first all fields required with proper values");
                return;
            }
            
            // Any type other than EVK builds a Locate; a null from either builder (no COM port
            // selected, or a failed DNS lookup) ends the click without raising AddClick.
            IProduct product = ComboBoxType.SelectedIndex != SelectEvk ? GenerateLocate() : ConfigureDevice(GenerateDevice());
            if(product == null) return;
            OnAddClick(product);
        }

        /// <summary>
        /// Uses the manual fields when in manual mode with a host typed, otherwise the given
        /// discovered address and hostname; the port stays 8000 unless a typed port replaces it.
        /// </summary>
        private Locate GenerateLocate(string address = null, string hostname = null)
        {
            string host = string.Empty;
            string locateHostname = string.Empty;
            int port = 8000;

            if (!string.IsNullOrEmpty(TextBoxHost.Text) && IsManualConnect)
            {
                // A name ending in .local, e.g. engine.local, is kept as the hostname and resolved
                // through DNS to its first IPv4 address; with no IPv4 address host stays empty,
                // and a resolver error shows its message and returns null.
                if (TextBoxHost.Text.EndsWith(".local"))
                {
                    locateHostname = TextBoxHost.Text;
                    try
                    {
                        host = Dns.GetHostEntry(locateHostname)
                            .AddressList.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork)?
                            .ToString() ?? string.Empty;
                    }
                    catch (Exception e)
                    {
                        Dialog.ShowDialog(this, "Error", e.Message);
                        return null;
                    }
                }
                else
                {
                    // Any other text, such as a plain IP address, is used as host with an empty
                    // hostname.
                    host = TextBoxHost.Text;
                }
                port = int.Parse(TextBoxPort.Text);
            }
            else
            {
                host = address;
                locateHostname = hostname;
            }

            return new(host, port, locateHostname, true);
        }

        private Device GenerateDevice()
        {
            // Returns null unless EVK is selected and a COM port is chosen.
            if (ComboBoxType.SelectedIndex == SelectEvk && ComboBoxComPort.SelectedIndex != -1)
            {
                string comPort = ComboBoxComPort.SelectedItem.ToString();
                
                // 115200 stays whenever parsing fails: e.g. advanced text fast makes int.Parse
                // throw, and a basic-mode item that is not a boxed int makes the cast throw.
                int baudRate = 115200;
                try
                {
                    baudRate = advanced ? int.Parse(ComboBoxBaudRate.Text) : (int)ComboBoxBaudRate.SelectedItem;
                }
                catch
                {
                    // ignored
                }

                // In basic mode the line is fixed at 8 data bits, no parity, one stop bit and no
                // flow control; advanced mode maps flow-control index 1 to RTS, parity indices 1
                // and 2 to odd and even, and stop-bit index 1 to two.
                var handshake = advanced && ComboBoxFlowControl.SelectedIndex == 1 ? Handshake.RequestToSend : Handshake.None;
                int dataBits = 8;
                var parity = advanced ? ComboBoxParity.SelectedIndex switch
                {
                    1 => Parity.Odd,
                    2 => Parity.Even,
                    _ => Parity.None
                } : Parity.None;
                var stopBits = advanced && ComboBoxStopBits.SelectedIndex == 1 ? StopBits.Two : StopBits.One;

                return new SerialPortDevice(comPort, baudRate, handshake, dataBits, parity, stopBits);
            }

            return null;
        }

        /// <summary>
        /// Applies the terminal character codes and greeting to a built device; null passes through
        /// so ButtonAdd_OnClick can stop.
        /// </summary>
        private Device ConfigureDevice(Device device)
        {
            if (device == null) return null;
            
            device.Escape = CharacterCodeOrDefault(TextBoxEscape, (byte)'+');
            device.CommandTerminator = CharacterCodeOrDefault(TextBoxCommand, (byte)'\r');
            device.ResponseFormatter = CharacterCodeOrDefault(TextBoxResponse, (byte)'\n');
            device.Backspace = CharacterCodeOrDefault(TextBoxBackspace, (byte)'\b');
            // The greeting falls back to +STARTUP in basic mode or when the field is empty.
            device.Greeting = advanced && !string.IsNullOrEmpty(TextBoxGreeting.Text) ? TextBoxGreeting.Text : "+STARTUP";
            
            return device;
        }

        /// <summary>
        /// The box holds a decimal byte value, not the character: 43 gives code 43, while + or 300
        /// fail to parse (format or overflow) and return the default; basic mode always returns the
        /// default.
        /// </summary>
        private byte CharacterCodeOrDefault(TextBox fromBox, byte defaultCode)
        {
            if(!advanced) return defaultCode;
            
            try
            {
                return byte.Parse(fromBox.Text);
            }
            catch
            {
                return defaultCode;
            }
        }

        private void OnRefreshClick()
        {
            RefreshClick?.Invoke(this, EventArgs.Empty);
        }

        private void OnAddClick(IProduct product)
        {
            AddClick?.Invoke(this, new ProductRoutedEventArgs(product));
        }

        private void OnCancelClick()
        {
            CancelClick?.Invoke(this, EventArgs.Empty);
            // Cancelling resets the page to discovery mode and redraws it, which starts a search.
            IsManualConnect = false;
            UpdateUi();
        }

        private void ButtonCancel_OnClick(object sender, RoutedEventArgs e)
        {
            OnCancelClick();
        }
        
        /// <summary>
        /// Switching to manual entry redraws, which cancels any running search and shows the host
        /// and port fields.
        /// </summary>
        private void ButtonManualConnect_OnClick(object sender, RoutedEventArgs e)
        {
            IsManualConnect = true;
            UpdateUi();
        }

        /// <summary>
        /// Returns to discovery mode; the redraw starts a new pass.
        /// </summary>
        private void ButtonSearch_OnClick(object sender, RoutedEventArgs e)
        {
            IsManualConnect = false;
            UpdateUi();
        }

        /// <summary>
        /// Fills LocateHosts with available hosts found
        /// </summary>
        private async Task OnSearch(CancellationTokenSource cts, CancellationToken ct)
        {
            // The browse runs on a thread-pool thread with ct, so a token cancelled before it
            // starts ends it with OperationCanceledException.
            await Task.Run(async () =>
            {
                while (!ct.IsCancellationRequested)
                {
                    var hosts = new Dictionary<string, string>();
                    // Browsing first lists the advertised service domains, which are then all
                    // resolved in one call; a null browse result gives an empty set.
                    var names = await ZeroconfResolver.BrowseDomainsAsync(cancellationToken:ct);

                    var responses = names != null
                        ? await ZeroconfResolver.ResolveAsync(names.Select(g => g.Key), cancellationToken:ct)
                        : Enumerable.Empty<IZeroconfHost>();
                    // Only hosts whose display name starts with ulocateEngine are kept.
                    var ulocateHosts = responses?.Where(x => x.DisplayName?.StartsWith("ulocateEngine") == true) ?? Enumerable.Empty<IZeroconfHost>();
                    
                    foreach (var host in ulocateHosts)
                    {
                        // The whole display name becomes the dictionary key, so engines whose
                        // names share a first word are all listed.
                        string hostname = host.DisplayName ?? string.Empty;
                        string address = host.IPAddress ?? string.Empty;

                        // A repeated hostname is skipped; the hosts after it are still added.
                        if (hosts.ContainsKey(hostname)) continue;
                        hosts.Add(hostname, address);
                    }
                    // Each pass fills its own dictionary and publishes it whole, so the list is
                    // never read while a search is still adding to it; a pass that a later
                    // UpdateUi cancelled publishes nothing.
                    ct.ThrowIfCancellationRequested();
                    LocateHosts = hosts;

                    // Cancelling the caller's source ends this loop after one published pass and
                    // marks the pass complete for FindLocateInstances.
                    cts.Cancel();
                }
                
                // Cancelling a source that is already cancelled has no further effect, so reaching
                // this after the loop is harmless.
                cts.Cancel();
            }, ct);
        }

        /// <summary>
        /// Each row's button has the row's KeyValuePair as DataContext, name as key and address as
        /// value; an empty address is refused, otherwise GenerateLocate takes its discovered-host
        /// branch, since IsManualConnect is false while the list is shown, and the product uses
        /// port 8000.
        /// </summary>
        private void ButtonConnect_Click(object sender, RoutedEventArgs e)
        {
            Button button = (Button) sender;
            string hostname = ((KeyValuePair<string, string>)button.DataContext).Key;
            string address = ((KeyValuePair<string, string>)button.DataContext).Value;
            if (string.IsNullOrEmpty(address))
            {
                Dialog.ShowDialog(this, "Error", "Could not connect due to invalid instance ip address");
                return;
            }
            IProduct locate = GenerateLocate(address, hostname);
            OnAddClick(locate);
        }
    }
}
