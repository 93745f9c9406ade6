/*
 * Enumerates two IP versions; SocketManager sends Version6 as 1 and Version4 as 0.
 */
namespace s_center2.u_connectXpress
{
    public enum InternetProtocol
    {
        Version4,
        Version6
    }
}
