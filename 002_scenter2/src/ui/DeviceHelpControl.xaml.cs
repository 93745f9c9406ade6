/*
 * Shows a row of pill buttons, one for each link of the assigned DeviceHelpManager, and each
 * button opens its url through the browser service when clicked. The row is rebuilt whenever the
 * manager reports a change to Links, and the rebuild is posted to this control's dispatcher queue.
 */
using s_center2.u_connectXpress;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;

using Microsoft.UI.Dispatching;

namespace s_center2.ui
{
    public sealed partial class DeviceHelpControl : UserControl
    {
        private DeviceHelpManager manager;
        public IServiceCollection Services { get; set; }

        public DeviceHelpManager Manager
        {
            get => manager;
            // The value must not be null, because a handler is subscribed on it; buttons appear
            // only after Links next changes.
            set
            {
                manager = value;
                manager.PropertyChanged += (_, e) =>
                {
                    if (e.PropertyName != nameof(DeviceHelpManager.Links))
                    {
                        return;
                    }
                    // Posting the rebuild keeps changes to Links.Children on this control's UI
                    // thread, whatever thread raised the event.
                    DispatcherQueue.TryEnqueue(UpdateLinks);
                };
            }
        }

        public DeviceHelpControl()
        {
            this.InitializeComponent();
        }

        private void UpdateLinks()
        {
            // The row is rebuilt in full, so repeated notifications never stack duplicate buttons.
            Links.Children.Clear();
            foreach (var link in manager.Links)
            {
                var pill = new Button { Tag = "\uE721", Content = link.type };

                if (Application.Current.Resources["PillButtonNoBorder"] is Style s
                    && s.TargetType == typeof(Button))
                {
                    pill.Style = s;
                }
                // Services is read at click time, so it must be set before any button is clicked.
                pill.Click += (_,_) => Services.Browser.Visit(link.url);
                Links.Children.Add(pill);
            }
        }
    }
}
