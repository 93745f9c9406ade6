/*
 * Body of the right panel: one panel per product (DevicePanelControl for a device,
 * LocatePanelControl for a positioning engine), made when the product is first selected. Only the
 * selected product's panel shows; every panel follows the current tab.
 */
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using s_center2.u_connectXpress;
using s_center2.u_Locate;

namespace s_center2.ui
{
    public sealed partial class TabbedPanel : UserControl, ITabPanel
    {
        private readonly Dictionary<IProduct, UIElement> panels = new Dictionary<IProduct, UIElement>();
        private IServiceCollection services;
        private Cache cache;
        private PanelTab tab = PanelTab.General;

        public TabbedPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The services go to every panel; the cache to each device's help manager.
        /// </summary>
        public void Setup(IServiceCollection services, Cache cache)
        {
            this.services = services;
            this.cache = cache;
        }

        public void SetTab(PanelTab tab)
        {
            this.tab = tab;
            foreach (var panel in panels.Values)
                (panel as ITabPanel)?.SetTab(tab);
        }

        /// <summary>
        /// Shows the product's panel, or none for null or a product of another kind.
        /// </summary>
        public void Select(IProduct? product)
        {
            foreach (var panel in panels.Values)
                panel.Visibility = Visibility.Collapsed;
            if (product == null)
                return;
            if (!panels.TryGetValue(product, out var selected))
            {
                selected = CreatePanel(product);
                if (selected == null)
                    return;
                panels[product] = selected;
                PanelHost.Children.Add(selected);
            }
            selected.Visibility = Visibility.Visible;
        }

        private UIElement CreatePanel(IProduct product)
        {
            if (product is Device device)
            {
                var manager = device.GetManager<DeviceHelpManager>(DispatcherQueue);
                // The panel listens to the manager before AssignCache may raise the links.
                var devicePanel = new DevicePanelControl { Services = services, Manager = manager };
                devicePanel.SetTab(tab);
                manager.AssignCache(cache);
                return devicePanel;
            }
            if (product is Locate locate)
            {
                var locatePanel = new LocatePanelControl { Services = services, Locate = locate };
                locatePanel.SetTab(tab);
                return locatePanel;
            }
            return null;
        }
    }
}
