/*
 * Declares one operation for handing a PanelTab to an implementer.
 */
namespace s_center2.ui
{
    public interface ITabPanel
    {
        void SetTab(PanelTab tab);
    }
}
