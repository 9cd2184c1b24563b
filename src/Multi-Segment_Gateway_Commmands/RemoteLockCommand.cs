namespace Multi_Segment_Gateway_Commmands
{
    /// <summary>
    /// Each value equals the same-named LockControlTypes value, and System_Default_Normal equals
    /// System_Default_To_Normal; this enum has no ZAC_Status.
    /// </summary>
    public enum RemoteLockCommand
    {
        /// <summary>
        /// 0x01
        /// </summary>
        System_Lock = 0x01,

        /// <summary>
        /// 0x02
        /// </summary>
        System_Passage = 0x02,

        /// <summary>
        /// 0x03
        /// </summary>
        System_Default_Normal = 0x03,

        /// <summary>
        /// 0x04
        /// </summary>
        Unlock = 0x04,

        /// <summary>
        /// 0x05
        /// </summary>
        Locate = 0x05,

        /// <summary>
        /// 0x06
        /// </summary>
        Passage = 0x06,

        /// <summary>
        /// 0x07
        /// </summary>
        Lock = 0x07,

        Cancel_Passage_Lock = 0x08,

        /// <summary>
        /// 0x80 breaks the 0x01 to 0x08 run.
        /// </summary>
        Cancel_Temp_Card = 0x80,

        /// <summary>
        /// 0x00
        /// </summary>
        None = 0x00
    };
}
