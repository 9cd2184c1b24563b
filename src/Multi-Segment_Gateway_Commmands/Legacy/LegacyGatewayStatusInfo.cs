/*
 * Reports a legacy gateway's status as a data contract: controller type, node ID, lock, join and
 * unjoin counters, controller uptime, total lock count, the ZigBee network state in two forms and
 * a gateway ID. Every member carries EmitDefaultValue = false, so zero counters and the default
 * state are left out of the JSON and come back as defaults when it is read.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Multi_Segment_Gateway_Commmands.Legacy
{
    [DataContract(Name = "LegacyGatewayStatusInfo")]
    public class LegacyGatewayStatusInfo
    {
        private byte _controllerType;
        private UInt16 _nodeID;
        /// <summary>
        /// LockCount and TotalLockCount are bytes, so each holds 0 to 255; they are stored
        /// separately and nothing here relates one to the other.
        /// </summary>
        private byte _lockCount;
        private UInt16 _joinCount;
        private UInt16 _unjoinCount;
        private UInt32 _controllerUpTime;
        private byte _totalLockCount;
        private ZigbeeNetworkStatus _zigBeeState;
        private byte _byteZigBeeState;
        private UInt16 _statusGatewayID;

        [DataMember(Name = "ControllerType", EmitDefaultValue = false)]
        public byte ControllerType
        {
            get { return this._controllerType; }
            set { this._controllerType = value; }
        }

        [DataMember(Name = "NodeID", EmitDefaultValue = false)]
        public UInt16 NodeID
        {
            get { return this._nodeID; }
            set { this._nodeID = value; }
        }

        [DataMember(Name = "LockCount", EmitDefaultValue = false)]
        public byte LockCount
        {
            get { return this._lockCount; }
            set { this._lockCount = value; }
        }

        [DataMember(Name = "JoinCount", EmitDefaultValue = false)]
        public UInt16 JoinCount
        {
            get { return this._joinCount; }
            set { this._joinCount = value; }
        }

        [DataMember(Name = "UnjoinCount", EmitDefaultValue = false)]
        public UInt16 UnjoinCount
        {
            get { return this._unjoinCount; }
            set { this._unjoinCount = value; }
        }

        /// <summary>
        /// Private by default, yet serialized as ControllerUpTime because DataContractSerializer
        /// includes private members marked with DataMember.
        /// </summary>
        [DataMember(Name = "ControllerUpTime", EmitDefaultValue = false)]
        UInt32 ControllerUpTime
        {
            get { return this._controllerUpTime; }
            set { this._controllerUpTime = value; }
        }

        [DataMember(Name = "TotalLockCount", EmitDefaultValue = false)]
        public byte TotalLockCount
        {
            get { return this._totalLockCount; }
            set { this._totalLockCount = value; }
        }

        /// <summary>
        /// ZigBeeState and ByteZigBeeState are separate fields with no code keeping them in step;
        /// setting one leaves the other unchanged.
        /// </summary>
        [DataMember(Name = "ZigBeeState", EmitDefaultValue = false)]
        public ZigbeeNetworkStatus ZigBeeState
        {
            get { return this._zigBeeState; }
            set { this._zigBeeState = value; }
        }

        /// <summary>
        /// Also private, but serialized as ByteZigBeeState for the same reason as ControllerUpTime.
        /// </summary>
        [DataMember(Name = "ByteZigBeeState", EmitDefaultValue = false)]
        byte ByteZigBeeState
        {
            get { return this._byteZigBeeState; }
            set { this._byteZigBeeState = value; }
        }

        [DataMember(Name = "StatusGatewayID", EmitDefaultValue = false)]
        public UInt16 StatusGatewayID
        {
            get { return this._statusGatewayID; }
            set { this._statusGatewayID = value; }
        }
    }
}
