namespace s_center2.u_connectXpress
{
    /// <summary>
    /// A socket is dropped from SocketManager's list once it reaches Closed.
    /// </summary>
    public enum SocketState
    {
        Created,
        Connecting,
        Connected,
        Listening,
        Closed
    }
}
