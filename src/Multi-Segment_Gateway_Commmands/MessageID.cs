/*
 * Message identifiers that mix one-byte codes with two-byte codes in the 0xEFxx and 0xFEFx ranges,
 * all within the enum's int base type.
 */
namespace Multi_Segment_Gateway_Commmands
{
    public enum MessageID
    {
        /// <summary>
        /// UNDEFINDED is 0, so an unset MessageID reads as it.
        /// </summary>
        UNDEFINDED = 0,
        Gateway_Configuration = 0x01,
        Gateway_Control = 0x02,
        ZigBee_Network_Control = 0x03,
        Firmware_Update = 0x04,
        Gateway_Identification = 0x10,
        Gateway_Status = 0x11,
        Gateway_Request = 0x12,
        ZigBee_Network_Topology = 0x13,
        Gateway_Firmware_Store_Status = 0x14,
        Device_Status = 0x15,
        Channel_Scan_Report = 0x16,
        OTA_File_Transfer_Status = 0x17,
        Gateway_Event_Log = 0x18,
        /// <summary>
        /// This is a two-byte 0xEF code placed among one-byte gateway codes.
        /// </summary>
        Device_Secure_Firmware_Update_Information = 0xEFC1,
        OTA_Message = 0x20,
        Lock_Request = 0xEFE0,
        Lock_Identification = 0xEFE4,
        Lock_Status = 0xEFE5,
        Lock_Control = 0xEFE6,
        Lock_Audit = 0xEFE7,
        Transaction_Status = 0x80,
        Lock_Configuration = 0xFF,
        Message_Received = 0xFEF0,
        Message_Error = 0xFEF1,
        Message_Unsupported = 0xFEF2
    };
}
