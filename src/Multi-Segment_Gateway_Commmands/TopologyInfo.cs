/*
 * Records one device's place in a network topology: its type byte, its own node ID and its
 * parent's, and signal strength and link quality bytes for two directions. Every member is left
 * out of the JSON when it is zero.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Multi_Segment_Gateway_Commmands
{
    [DataContract(Name = "TopologyInfo")]
    public class TopologyInfo
    {
        private byte _topologyDeviceType;
        private UInt16 _deviceNodeID;
        private UInt16 _parentNodeID;
        /// <summary>
        /// Field names and JSON names differ: _parentRSSI and _parentLQI back RSSITo and LQITo,
        /// while _deviceRSSI and _deviceLQI back RSSIFrom and LQIFrom, so callers must match the
        /// serialized names.
        /// </summary>
        private byte _parentRSSI;
        private byte _deviceRSSI;       
        /// <summary>
        /// Because these values are bytes and zero is omitted, after a round trip a reading of 0
        /// looks the same as one that was never set.
        /// </summary>
        private byte _parentLQI;
        private byte _deviceLQI;

        [DataMember(Name = "TopologyDeviceType", EmitDefaultValue = false)]
        public byte TopologyDeviceType
        {
            get { return this._topologyDeviceType; }
            set { this._topologyDeviceType = value; }
        }

        [DataMember(Name = "ParentNodeID", EmitDefaultValue = false)]
        public UInt16 ParentNodeID
        {
            get { return this._parentNodeID; }
            set { this._parentNodeID = value; }
        }

        [DataMember(Name = "DeviceNodeID", EmitDefaultValue = false)]
        public UInt16 DeviceNodeID
        {
            get { return this._deviceNodeID; }
            set { this._deviceNodeID = value; }
        }

        [DataMember(Name = "RSSITo", EmitDefaultValue = false)]
        public byte RSSITo
        {
            get { return this._parentRSSI; }
            set { this._parentRSSI = value; }
        }

        [DataMember(Name = "RSSIFrom", EmitDefaultValue = false)]
        public byte RSSIFrom
        {
            get { return this._deviceRSSI; }
            set { this._deviceRSSI = value; }
        }

        [DataMember(Name = "LQITo", EmitDefaultValue = false)]
        public byte LQITo
        {
            get { return this._parentLQI; }
            set { this._parentLQI = value; }
        }

        [DataMember(Name = "LQIFrom", EmitDefaultValue = false)]
        public byte LQIFrom
        {
            get { return this._deviceLQI; }
            set { this._deviceLQI = value; }
        }
    }
}
