namespace s_center2.u_connectXpress
{
    /// <summary>
    /// Not the values sent on the wire; those are 0x06 and 0x11.
    /// </summary>
    public enum SocketProtocol
    {
        Tcp = 0,
        Udp = 1
    }
}
