/*
 * Describes a stored firmware image by product family, firmware ID and a version byte array, as a
 * data contract whose members are each left out of the output when they hold their default.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Multi_Segment_Gateway_Commmands
{
    [DataContract(Name = "FirmwareStoreInfo")]
    public class FirmwareStoreInfo
    {
        private UInt16 _productFamilyID;
        private UInt16 _firmwareID;
        /// <summary>
        /// Any byte length is accepted; a null array is omitted from serialized output because of
        /// EmitDefaultValue = false.
        /// </summary>
        private byte[] _firmwareVersion;

        [DataMember(Name = "ProductFamilyID", EmitDefaultValue = false)]
        public UInt16 ProductFamilyID
        {
            get { return this._productFamilyID; }
            set { this._productFamilyID = value; }
        }

        [DataMember(Name = "FirmwareID", EmitDefaultValue = false)]
        public UInt16 FirmwareID
        {
            get { return this._firmwareID; }
            set { this._firmwareID = value; }
        }

        [DataMember(Name = "FirmwareVersion", EmitDefaultValue = false)]
        public byte[] FirmwareVersion
        {
            get { return this._firmwareVersion; }
            set { this._firmwareVersion = value; }
        }
    }
}
