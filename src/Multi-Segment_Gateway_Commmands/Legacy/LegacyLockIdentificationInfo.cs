/*
 * Identifies a lock for the legacy protocol: internal and node IDs, a product string, boot, AVR,
 * Ember and lock firmware versions, a configuration timestamp and a ZigBee MAC. Every member is
 * omitted from the output when it holds its default. The properties are declared in a different
 * order from the fields, which does not affect the JSON, because without an Order setting
 * DataContractSerializer orders members alphabetically by name.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Multi_Segment_Gateway_Commmands.Legacy
{
    [DataContract(Name = "LegacyLockIdentificationInfo")]
    public class LegacyLockIdentificationInfo
    {
        private UInt16 _lockInternalID;
        /// <summary>
        /// Serialized as LockNodeID, not as the NodeID name that LegacyGatewayStatusInfo uses.
        /// </summary>
        private UInt16 _nodeID;
        private string _productString;
        /// <summary>
        /// LockFWVersion is 32 bits wide while the other versions here are 16, so only it can hold
        /// values above 65535.
        /// </summary>
        private UInt32 _lockFWVersion;
        private UInt16 _avrVersion;
        /// <summary>
        /// Exposed only through a private property, which DataContractSerializer still serializes
        /// as AVRBootVersion.
        /// </summary>
        private UInt16 _avrBootVersion;
        private UInt16 _emberVersion;
        private UInt16 _lockBootVersion;
        /// <summary>
        /// A timestamp equal to DateTime.MinValue counts as the default and is left out.
        /// </summary>
        private DateTime _configTimeStamp;
        /// <summary>
        /// A byte array of any length; null is omitted.
        /// </summary>
        private byte[] _zigBeeMAC;

        // Lock Internal ID
        [DataMember(Name = "LockInternalID", EmitDefaultValue = false)]
        public UInt16 LockInternalID
        {
            get { return this._lockInternalID; }
            set { this._lockInternalID = value; }
        }

        // Lock Node ID
        [DataMember(Name = "LockNodeID", EmitDefaultValue = false)]
        public UInt16 NodeID
        {
            get { return this._nodeID; }
            set { this._nodeID = value; }
        }

        // Lock Product String
        [DataMember(Name = "ProductString", EmitDefaultValue = false)]
        public string ProductString
        {
            get { return this._productString; }
            set { this._productString = value; }
        }

        [DataMember(Name = "LockBootVersion", EmitDefaultValue = false)]
        public UInt16 LockBootVersion
        {
            get { return this._lockBootVersion; }
            set { this._lockBootVersion = value; }
        }


        // Lock AVR Firmware Version
        [DataMember(Name = "AVRVersion", EmitDefaultValue = false)]
        public UInt16 AVRVersion
        {
            get { return this._avrVersion; }
            set { this._avrVersion = value; }
        }

        // Lock AVR Boot Version
        [DataMember(Name = "AVRBootVersion", EmitDefaultValue = false)]
        UInt16 AVRBootVersion
        {
            get { return this._avrBootVersion; }
            set { this._avrBootVersion = value; }
        }

        // Lock Ember version
        [DataMember(Name = "EmberVersion", EmitDefaultValue = false)]
        public UInt16 EmberVersion
        {
            get { return this._emberVersion; }
            set { this._emberVersion = value; }
        }

        // Lock firmware version
        [DataMember(Name = "LockFWVersion", EmitDefaultValue = false)]
        public UInt32 LockFWVersion
        {
            get { return this._lockFWVersion; }
            set { this._lockFWVersion = value; }
        }

        // Configuration TimeStamp
        [DataMember(Name = "ConfigTimeStamp", EmitDefaultValue = false)]
        public DateTime ConfigTimeStamp
        {
            get { return this._configTimeStamp; }
            set { this._configTimeStamp = value; }
        }

        // Zigbee MAC (MAC Address)
        [DataMember(Name = "ZigBeeMAC", EmitDefaultValue = false)]
        public byte[] ZigBeeMAC
        {
            get { return this._zigBeeMAC; }
            set { this._zigBeeMAC = value; }
        }
    }
}
