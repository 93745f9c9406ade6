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
                manager = value;

                // Each assignment adds another handler and none is removed, so setting Manager
                // twice rebuilds links twice per change.
                manager.PropertyChanged += (_, e) => {
                    if (e.PropertyName != "Links")
                        return;
                    // Buttons are appended without clearing Links first, so every "Links"
                    // notification adds the full set again.
                    foreach (var link in manager.Links) {
                        var btn = new Button {
                            Tag = "\uE721",
                            Content = link.Item1
                        };
                        // The style is applied only when the resource exists and targets Button;
                        // otherwise the default button look stays.
                        if (Application.Current.Resources["PillButtonNoBorder"] is Style s && s.TargetType == typeof(Button))
                            btn.Style = s;
                        // Services and Browser are only checked when clicked, so a panel without
                        // them throws on the first click.
                        btn.Click += (_, _) => { Services!.Browser!.Visit(link.Item2); };
                        Links.Children.Add(btn);
                    }
                };
            }
        }

        public void SetTab(PanelTab tab) {
            HelpPanel.Visibility = tab == PanelTab.Help ?
                Visibility.Visible : Visibility.Collapsed;
        }

        private void UpdateLinks() {
            foreach (var link in manager!.Links) {
                var linkButton = new Button {
                    Tag = "\uE721",
                    Content = link.Item1
                };
                if (Application.Current.Resources["PillButtonNoBorder"] is Style style && style.TargetType == typeof(Button))
                    linkButton.Style = style;
                linkButton.Click += (_, _) => { Services!.Browser!.Visit(link.Item2); };
                Links.Children.Add(linkButton);
            }
        }
    }
}
