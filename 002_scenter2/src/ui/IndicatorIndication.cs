namespace s_center2.ui
{
    /// <summary>
    /// What an Indicator shows; each value has a visual state named "Indication" + value.
    /// </summary>
    public enum IndicatorIndication
    {
        Normal,
        Ok,
        Busy,
        Warning,
        Error
    }
}
