/*
 * Single-bit masks naming request targets; All ORs them into 0x07.
 */
namespace Multi_Segment_Gateway_Commmands
{
    public enum RequestTypeMasks
    {
        None = 0x00,
        Gateway = 0x01,
        Routers = 0x02,
        Locks = 0x04,
        All = Gateway | Routers | Locks
    };
}
