/*
 * Raw transaction result codes plus a coarser status grouping; UNDEFINED's 0x63 is decimal 99, the
 * same number as TransactionStatusTypes.Undefined.
 */
namespace Multi_Segment_Gateway_Commmands
{
    public enum TransactionStatus
    {
        COMPLETED_OK = 0x00,
        EXPIRED = 0x01,
        NO_END_DEVICE = 0x02,
        TX_FAILURE = 0x03,
        BUSY = 0x04,
        CMD_REJECTED = 0x05,
        LOW_BATT = 0x06,
        UNDEFINED = 0x63
    }

    public enum TransactionStatusTypes
    {
        Success = 0,
        Timeout = 1,
        Failed = 2,
        Undefined = 99
    }
}
