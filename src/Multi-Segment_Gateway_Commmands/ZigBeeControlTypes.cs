namespace Multi_Segment_Gateway_Commmands
{
    /// <summary>
    /// Values fit one byte; Delete_Child_Node and Destroy_ZigBee_Network take the top two codes,
    /// apart from the 0x01 to 0x06 run.
    /// </summary>
    public enum ZigBeeControlTypes
    {
        /// <summary>
        /// 0x00
        /// </summary>
        Not_Used = 0x00,

        /// <summary>
        /// 0x01
        /// </summary>
        Form_ZigBee_Network = 0x01,

        /// <summary>
        /// 0x02
        /// </summary>
        Topology_Report = 0x02,

        /// <summary>
        /// 0x03
        /// </summary>
        ZigBee_Network_Channel_Scan = 0x03,

        /// <summary>
        /// 0x04
        /// </summary>
        Change_ZigBee_Channel = 0x04,

        /// <summary>
        /// 0x05
        /// </summary>
        Join_Control = 0x05,

        /// <summary>
        /// 0x06
        /// </summary>
        Rotate_Network_Key_Now = 0x06,

        /// <summary>
        /// 0xFE
        /// </summary>
        Delete_Child_Node = 0xFE,

        /// <summary>
        /// 0xFF
        /// </summary>
        Destroy_ZigBee_Network = 0xFF
    };

    /// <summary>
    /// Non-zero values lie in 0x200 to 0x203, so unlike ZigBeeControlTypes they do not fit one
    /// byte.
    /// </summary>
    public enum ZigBeeNetworkControlTypes
    {
        /// <summary>
        /// 0x00
        /// </summary>
        None = 0x00,

        /// <summary>
        /// 0x200
        /// </summary>
        Join_On = 0x200,

        /// <summary>
        /// 0x201
        /// </summary>
        Join_Off = 0x201,

        /// <summary>
        /// 0x202
        /// </summary>
        Destroy_Network = 0x202,

        /// <summary>
        /// 0x203
        /// </summary>
        Change_Channel = 0x203
    };

    /// <summary>
    /// Network (SG) status can be: no network, zb up, zb down, join on
    /// </summary>
    public enum ZigbeeNetworkStatus
    {
        NO_NETWORK = 0,
        ZIGBEE_UP = 1,
        ZIGBEE_DOWN = 2,
        /// <summary>
        /// ZIGBEE_JOIN_ON is 4, not 3; value 3 is unassigned.
        /// </summary>
        ZIGBEE_JOIN_ON = 4
    };
}
