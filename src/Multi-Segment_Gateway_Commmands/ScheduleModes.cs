/*
 * Credential modes; CardOnly is 0, the value unset fields hold.
 */
namespace Multi_Segment_Gateway_Commmands
{
    public enum ScheduleModes
    {
        CardOnly = 0,
        CardAndKeypad = 1,
        PINOnly = 2
    }
}
