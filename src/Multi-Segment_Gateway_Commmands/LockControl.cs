/*
 * Named int codes for lock control: message subcodes, control actions, event kinds, request kinds
 * and lock models.
 */
namespace Multi_Segment_Gateway_Commmands
{
    public enum LockControl
    {
        ZAC_Status = 0x1100,
        CMD = 0x1101,
        Get_Audit = 0x1102,
        Reset_Factory = 0x1103,
        Diag = 0x1104,
        ZAC_Node_ID = 0x1105,

        /// <summary>
        /// 0x00
        /// </summary>
        None = 0
    };

    /// <summary>
    /// Actions 0x01 to 0x08 run in sequence; Cancel_Temp_Card (0x80) and ZAC_Status (0x40) stand
    /// apart and are listed out of numeric order.
    /// </summary>
    public enum LockControlTypes
    {
        Not_Used = 0x00,
        System_Lock = 0x01,
        System_Passage = 0x02,
        System_Default_To_Normal = 0x03,
        Unlock = 0x04,
        Locate = 0x05,
        Passage = 0x06,
        Lock = 0x07,
        Cancel_Passage_Lock = 0x08,
        Cancel_Temp_Card = 0x80,
        ZAC_Status = 0x40
    }

    public enum LockEventType
    {
        /// <summary>
        /// Because LOCK_NONE is 2, default(LockEventType) is LOCK_ERROR_STATUS, not LOCK_NONE.
        /// </summary>
        LOCK_ERROR_STATUS = 0, 
        LOCK_EVENT = 1,
        LOCK_NONE = 2
    }

    /// <summary>
    /// Types of requests for communication with locks
    /// </summary>
    public enum LockRequestTypes
    {
        Not_Used = 0x00,
        Time_Sync = 0xC2,
        Identify = 0xC3,
        Status = 0xC5
    };

    /// <summary>
    /// do not reorder or renumber
    /// </summary>
    public enum LockTypes
    {
        Unknown = 0,
        EPlex5800 = 1,
        EPlex5700 = 2,
        EPlex5200 = 3,
        EPlex3700 = 4,
        EPlex3200 = 5,
        EPlex5600 = 6,
        EPlex3600 = 7,
        EPlex5000 = 8,
        EPlex3000 = 9,
        /// <summary>
        /// Values 10 through 23 have no name, so casting one gives an undefined member.
        /// </summary>
        EPlex7900 = 24
    }
}
