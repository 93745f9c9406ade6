namespace s_center2.u_connectXpress
{
    /// <summary>
    /// How a command ended: its final result code OK or ERROR, or no answer in time.
    /// </summary>
    public enum AtStatus
    {
        Ok,
        Error,
        Timeout
    }
}
