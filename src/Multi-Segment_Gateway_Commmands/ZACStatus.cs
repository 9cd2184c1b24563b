/*
 * Accept or reject result; None is 0xFF, so default(ZACStatus) is Rejected.
 */
namespace Multi_Segment_Gateway_Commmands
{
    public enum ZACStatus
    {
        Rejected = 0,
        Accepted = 1,
        None = 0xFF
    }
}
