/*
 * Supplies the envelope fields shared by the legacy command contracts: message ID, gateway
 * identifiers, message time, time-to-live, priority, target device and transaction ID.
 * LegacyFirmwareUpgrade and LegacyLockInformation derive from it, so these members appear in their
 * JSON alongside their own fields when they serialize themselves. No member sets EmitDefaultValue
 * = false, so zero values, a null GatewayUniqueID and DateTime.MinValue are all written out.
 */
using Multi_Segment_Gateway_Commmands;
using System;
using System.ServiceModel;
using System.Runtime.Serialization;


namespace Multi_Segment_Gateway_Commmands.Legacy
{
    [DataContract(Name = "LegacyBaseCommand")]
    public class LegacyBaseCommand
    {
        /// <summary>
        /// The field starts at LegacyMessageID.UNDEFINDED, so a command built in code whose ID is
        /// never set carries that value.
        /// </summary>
        private LegacyMessageID _msgID = LegacyMessageID.UNDEFINDED;
        private UInt16 _gatewayID;
        private byte[] _gatewayUniqueID;
        private DateTime _messageTime;
        private byte _messageTTL;
        private byte _priority;
        private UInt32 _deviceID;
        private DeviceTypes _deviceType;
        private UInt32 _transactionID;


        /// <summary>
        /// The property is named Message_ID in code but is serialized as MessageID, so incoming
        /// JSON must use the contract name.
        /// </summary>
        [DataMember(Name = "MessageID")]
        public LegacyMessageID Message_ID
        {
            get { return this._msgID; }
            set { this._msgID = value; }
        }

        [DataMember(Name = "GatewayID")]
        public UInt16 GatewayID
        {
            get { return this._gatewayID; }
            set { this._gatewayID = value; }
        }

        [DataMember(Name = "GatewayUniqueID")]
        public byte[] GatewayUniqueID
        {
            get { return this._gatewayUniqueID; }
            set { this._gatewayUniqueID = value; }
        }

        [DataMember(Name = "MessageTime")]
        public DateTime MessageTime
        {
            get { return this._messageTime; }
            set { this._messageTime = value; }
        }

        [DataMember(Name = "MessageTTL")]
        public byte MessageTTL
        {
            get { return this._messageTTL; }
            set { this._messageTTL = value; }
        }

        [DataMember(Name = "Priority")]
        public byte Priority
        {
            get { return this._priority; }
            set { this._priority = value; }
        }

        [DataMember(Name = "DeviceID")]
        public UInt32 DeviceID
        {
            get { return this._deviceID; }
            set { this._deviceID = value; }
        }

        [DataMember(Name = "DeviceType")]
        public DeviceTypes DeviceType
        {
            get { return this._deviceType; }
            set { this._deviceType = value; }
        }

        [DataMember(Name = "TransactionID")]
        public UInt32 TransactionID
        {
            get { return this._transactionID; }
            set { this._transactionID = value; }
        }
    }
}
