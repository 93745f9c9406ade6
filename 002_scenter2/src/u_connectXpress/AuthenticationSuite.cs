using System;


namespace s_center2.u_connectXpress
{
    /// <summary>
    /// Authentication suites an access point offers, as the bit flags of a scan entry.
    /// </summary>
    [Flags]
    public enum AuthenticationSuite
    {
        None = 0x00,
        SharedSecret = 0x01,
        PreSharedKey = 0x02,
        Ieee8021XEapUnspecified = 0x04,
        Wpa = 0x08,
        Wpa2 = 0x10,
        Wpa3 = 0x20
    }
}
