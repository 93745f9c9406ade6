/*
 * Enumerates three delivery guarantees numbered zero to two, from at-most-once to exactly-once.
 */
namespace s_center2.u_connectXpress
{
    public enum QualityOfService
    { 
        AtMostOnce = 0,

        AtLeastOnce = 1,
        
        ExactlyOnce = 2
    }
}
