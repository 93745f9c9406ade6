/*
 * Enumerates three GATT encryption requirement levels, explicitly numbered zero through two.
 */
namespace s_center2.u_connectXpress
{
    public enum GattEncryption
    { 
        NoneRequired = 0,
        UnauthenticatedRequired = 1,
        AuthenticatedRequired = 2,
    }
}
