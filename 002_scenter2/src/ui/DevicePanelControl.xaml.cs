using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Shapes;
using s_center2.u_connectXpress;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace s_center2.ui {
    public sealed partial class DevicePanelControl : UserControl, ITabPanel {
        /// <summary>
        /// Set only through the Manager setter, which also wires the link rebuild; UpdateLinks
        /// assumes it is non-null.
        /// </summary>
        DeviceHelpManager? manager;

        public DevicePanelControl() {
            this.InitializeComponent();
        }

        public IServiceCollection? Services { get; set; }

        public DeviceHelpManager? Manager {
            get => manager;
            set {
                // The handler moves with the manager, so each "Links" change rebuilds the links once.
                if (manager != null)
                    manager.PropertyChanged -= Manager_PropertyChanged;
                manager = value;
                manager.PropertyChanged += Manager_PropertyChanged;
            }
        }

        public void SetTab(PanelTab tab) {
            HelpPanel.Visibility = tab == PanelTab.Help ?
                Visibility.Visible : Visibility.Collapsed;
        }

        private void Manager_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e) {
            if (e.PropertyName == "Links")
                DispatcherQueue.TryEnqueue(UpdateLinks);
        }

        /// <summary>
        /// Replaces the link buttons with one per link. The style is applied only when the resource
        /// exists and targets Button; Services and Browser are only checked when clicked.
        /// </summary>
        private void UpdateLinks() {
            Links.Children.Clear();
            foreach (var link in manager!.Links) {
                var linkButton = new Button {
                    Tag = "\uE721",
                    Content = link.type
                };
                if (Application.Current.Resources["PillButtonNoBorder"] is Style style && style.TargetType == typeof(Button))
                    linkButton.Style = style;
                linkButton.Click += (_, _) => { Services!.Browser!.Visit(link.url); };
                Links.Children.Add(linkButton);
            }
        }
    }
}
