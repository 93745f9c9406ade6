/*
 * A tab panel shell that holds a Locate and the shared services, both set by its host. Choosing a
 * tab changes nothing.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using s_center2.u_Locate;

namespace s_center2.ui
{
    public sealed partial class LocatePanelControl : UserControl, ITabPanel
    {
        public LocatePanelControl()
        {
            this.InitializeComponent();
        }

        public IServiceCollection Services { get; set; }
        public Locate Locate { get; set; }

        public void SetTab(PanelTab tab)
        {
            
        }
    }
}
