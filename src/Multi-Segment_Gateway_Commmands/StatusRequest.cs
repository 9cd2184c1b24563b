/*
 * Status request codes, consecutive from 0x300 to 0x304; None (0) marks unset.
 */
namespace Multi_Segment_Gateway_Commmands
{
    public enum StatusRequest
    {
        None = 0,
        Identify = 0x300,
        Status = 0x301,
        RSSI = 0x302,
        Status_All = 0x303,
        Lock_Prog_ready = 0x304
    };
}
