/*
 * A card for a single Locate device. It shows the device's id, mirrors its connection state on
 * three LEDs and a connect button, and raises Remove and ShowMenu for its host. State events from
 * the Locate are sent through the DispatcherQueue before any control is touched. On load the card
 * opens the device and starts a 500 ms timer that keeps calling Open and gives up after repeated
 * failures. Dispose unsubscribes from the device and stops that timer.
 */
using System;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using s_center2.u_Locate;
using System.Timers;

namespace s_center2.ui
{
    public sealed partial class LocateConnectControl : UserControl, IDisposable
    {
        public static readonly DependencyProperty ServicesProperty = 
            DependencyProperty.Register(
                nameof(Services),
                typeof(IServiceCollection),
                typeof(LocateConnectControl),
                new PropertyMetadata(null));
        
        public static readonly DependencyProperty IsNewProperty = 
            DependencyProperty.Register(
                nameof(IsNew), 
                typeof(bool), 
                typeof(LocateConnectControl), 
                new PropertyMetadata(false));
        
        private Locate locate;
        private int retries;
        public Timer MqttWatcher;

        public LocateConnectControl(Locate locate)
        {
            this.InitializeComponent();

            TextBlockProduct.Text = "u-Locate";
            TextBlockModel.Text = locate.Id;

            this.locate = locate;
            locate.StateChange += StateChangeHandler;
            // Runs the handler once with the current state so the LEDs are right before any event
            // arrives.
            StateChangeHandler(locate, locate.State());

            Loaded += OnLoad;
        }

        public IServiceCollection Services
        {
            get => (IServiceCollection)GetValue(ServicesProperty);
            set => SetValue(ServicesProperty, value);
        }
        
        public bool IsNew
        {
            get => (bool)GetValue(IsNewProperty);
            set => SetValue(IsNewProperty, value);
        }

        public event LocateAction Remove;
        public event EventHandler<Locate> ShowMenu;

        private void ButtonRemove_OnClick(object sender, RoutedEventArgs e)
        {
            OnRemove();
        }

        private void ButtonMenu_OnClick(object sender, RoutedEventArgs e)
        {
            OnMenu();
        }

        private void OnRemove()
        {
            Remove?.Invoke(this, locate);
        }

        private void OnMenu()
        {
            ShowMenu?.Invoke(this, locate);
        }

        private void OnLoad(object sender, RoutedEventArgs e)
        {
            // The result of Open is not awaited here, so a failed first attempt is left to the
            // watcher timer.
            locate.Open();
            // The description widget opens only for a new product with an id, and the flag is
            // cleared so this happens once.
            if (IsNew && !string.IsNullOrEmpty(locate.Id))
            {
                OpenDescriptionWidget();
                locate.IsNewProduct = false;
            }
            // Loaded can fire more than once, so ??= keeps a single timer.
            MqttWatcher ??= MqttConnectionStatusWatcher(new Timer());
        }

        private void ButtonConnect_OnClick(object sender, RoutedEventArgs e)
        {
            // Stopping the timer first means a disconnect is not undone by a retry. A closed
            // device is reconnected on the next tick rather than by calling Open directly.
            MqttWatcher.Stop();
            if (locate.State() == Locate.States.Closed)
            {
                MqttWatcher.Start();
                
                return;
            }

            locate.Close();
        }

        private void StateChangeHandler(Locate d, Locate.States state)
        {
            // Events from any other Locate instance are ignored.
            if (d != locate)
            {
                return;
            }

            // Controls may only be changed on the UI thread, while the event can arrive on another
            // thread.
            DispatcherQueue.TryEnqueue(UpdateConnection);
        }

        private void UpdateConnection()
        {
            var state = locate.State();

            LedOff.Visibility = state == Locate.States.Closed
                                    ? Visibility.Visible : Visibility.Collapsed;

            LedPending.Visibility = state == Locate.States.Opening
                                        ? Visibility.Visible : Visibility.Collapsed;

            LedOn.Visibility = state == Locate.States.Open
                                   ? Visibility.Visible : Visibility.Collapsed;

            // The button reads Disconnect while the device is still Opening.
            ButtonConnect.Content = state == Locate.States.Closed ? "Connect" : "Disconnect";
        }
        
        private void OpenDescriptionWidget()
        {
            Services.AddWidget("LocateDescriptionWidget", locate);
        }
        /// <summary>
        /// The signature of Remove, which passes the card and its Locate.
        /// </summary>
        public delegate void LocateAction(LocateConnectControl sender, Locate locate);
        
        public async Task OnTimerTick(Timer timer)
        {
            // Each failed Open adds one. After three failures in a row (retries 3), the next tick
            // stops the timer, closes the device, resets the count and shows the error on the UI
            // thread.
            if (retries > 2)
            {
                timer.Stop();
                locate.Close();
                retries = 0;
                DispatcherQueue.TryEnqueue(() =>
                {
                    Dialog.ShowDialog(this, "Error", "Mqtt broker is unreachable");
                });
            }
            else
            {
                // The timer stays stopped while Open is awaited, so a slow open does not overlap
                // with further ticks.
                timer.Stop();
                var connected = await locate.Open();
                if (connected)
                {
                    retries = 0;
                }
                else
                {
                    retries++;
                }
                // A disconnect clicked while Open was pending has closed the locate; it stays so.
                if (locate.State() != Locate.States.Closed)
                    timer.Start();
            }
        }
        
        public Timer MqttConnectionStatusWatcher(Timer timer)
        {
            // Elapsed fires on a thread-pool thread, which is why the dialog in OnTimerTick is
            // dispatched to the UI thread.
            timer.Elapsed += async (sender, e) => await OnTimerTick(timer);
            timer.Interval = 500;
            // Enabling the timer starts ticking at once.
            timer.Enabled = true;

            return timer;
        }

        public void Dispose()
        {
            locate.StateChange -= StateChangeHandler;
            MqttWatcher?.Stop();
        }
    }
}
