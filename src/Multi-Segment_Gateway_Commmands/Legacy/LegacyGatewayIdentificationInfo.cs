/*
 * Describes a legacy gateway's identity as a data contract named GatewayIdentificationInfo:
 * controller type, gateway and node IDs, four component versions, a MAC address and a build date.
 * Each member is dropped from the output when it holds its default, so a zero version or a null
 * MAC does not appear in the JSON.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Multi_Segment_Gateway_Commmands.Legacy
{
    [DataContract(Name = "GatewayIdentificationInfo")]
    public class LegacyGatewayIdentificationInfo
    {
        /// <summary>
        /// Several backing fields are public, so callers can change them directly without going
        /// through the properties; the serialized value is the same either way because each
        /// property reads its field.
        /// </summary>
        public byte _controllerType;
        private UInt16 _gatewayID;
        public UInt16 _nodeID;
        public UInt16 _controllerVersion;
        public UInt16 _avrVersion;
        public UInt16 _avrBootVersion;
        public UInt16 _emberVersion;
        public byte[] _macAddress;
        private DateTime _controllerBuildDate;

        [DataMember(Name = "ControllerType", EmitDefaultValue = false)]
        public byte ControllerType
        {
            get { return this._controllerType; }
            set { this._controllerType = value; }
        }

        /// <summary>
        /// GatewayID is serialized as GatewayRouterID and NodeID as GatewayRouterNodeID, so JSON
        /// must use those names.
        /// </summary>
        [DataMember(Name = "GatewayRouterID", EmitDefaultValue = false)]
        public UInt16 GatewayID
        {
            get { return this._gatewayID; }
            set { this._gatewayID = value; }
        }

        [DataMember(Name = "GatewayRouterNodeID", EmitDefaultValue = false)]
        public UInt16 NodeID
        {
            get { return this._nodeID; }
            set { this._nodeID = value; }
        }

        [DataMember(Name = "ControllerVersion", EmitDefaultValue = false)]
        public UInt16 ControllerVersion
        {
            get { return this._controllerVersion; }
            set { this._controllerVersion = value; }
        }

        [DataMember(Name = "AVRVersion", EmitDefaultValue = false)]
        public UInt16 AVRVersion
        {
            get { return this._avrVersion; }
            set { this._avrVersion = value; }
        }

        /// <summary>
        /// This property has no access modifier and so is private, yet DataContractSerializer still
        /// serializes members marked with DataMember, so AVRBootVersion is written and read like
        /// the public ones.
        /// </summary>
        [DataMember(Name = "AVRBootVersion", EmitDefaultValue = false)]
        UInt16 AVRBootVersion
        {
            get { return this._avrBootVersion; }
            set { this._avrBootVersion = value; }
        }

        [DataMember(Name = "EmberVersion", EmitDefaultValue = false)]
        public UInt16 EmberVersion
        {
            get { return this._emberVersion; }
            set { this._emberVersion = value; }
        }

        [DataMember(Name = "MACAddress", EmitDefaultValue = false)]
        public byte[] MACAddress
        {
            get { return this._macAddress; }
            set { this._macAddress = value; }
        }

        /// <summary>
        /// A build date equal to DateTime.MinValue counts as the default and is omitted.
        /// </summary>
        [DataMember(Name = "ControllerBuildDate", EmitDefaultValue = false)]
        public DateTime ControllerBuildDate
        {
            get { return this._controllerBuildDate; }
            set { this._controllerBuildDate = value; }
        }
    }

}
