namespace s_center2.ui
{
    /// <summary>
    /// The tabs of the right panel.
    /// </summary>
    public enum PanelTab
    {
        General,
        Details,
        Help
    }
}
