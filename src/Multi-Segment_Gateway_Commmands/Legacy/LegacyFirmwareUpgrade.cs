/*
 * Carries a legacy firmware upgrade command: the base envelope plus an upgrade payload, an update
 * flag byte and six component version numbers, and converts itself to and from JSON with
 * DataContractJsonSerializer. Serialize writes the contract of the runtime type as UTF-8 text, and
 * Deserialize reads such text back into a new instance. Both catch every exception, write it to
 * the console and return a sentinel instead, an empty string or null, so callers must test the
 * result rather than expect a throw. Zero or null members are dropped from the output and read
 * back as the same defaults.
 */
using System;
using System.Linq;
using System.Text;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.IO;

namespace Multi_Segment_Gateway_Commmands.Legacy
{
    [DataContract(Name = "LegacyFirmwareUpgrade")]
    public class LegacyFirmwareUpgrade : LegacyBaseCommand
    {
        /// <summary>
        /// Raw upgrade bytes of any length; omitted from JSON when null.
        /// </summary>
        private byte[] _firmwareUpgradeData;
        private byte _firmwareUpdate;
        private UInt32 _controllerVersion;
        private UInt32 _avrVersion;
        private UInt32 _avrBootVersion;
        private UInt32 _emberVersion;
        private UInt32 _lockFWVersion;
        private UInt32 _lockBootVersion;

        [DataMember(Name = "FirmwareUpgradeData", EmitDefaultValue = false)]
        public byte[] FirmwareUpgradeData
        {
            get { return this._firmwareUpgradeData; }
            set { this._firmwareUpgradeData = value; }
        }

        [DataMember(Name = "FirmwareUpdate", EmitDefaultValue = false)]
        public byte FirmwareUpdate
        {
            get { return this._firmwareUpdate; }
            set { this._firmwareUpdate = value; }
        }

        [DataMember(Name = "ControllerVersion", EmitDefaultValue = false)]
        public UInt32 ControllerVersion
        {
            get { return this._controllerVersion; }
            set { this._controllerVersion = value; }
        }

        [DataMember(Name = "AVRVersion", EmitDefaultValue = false)]
        public UInt32 AVRVersion
        {
            get { return this._avrVersion; }
            set { this._avrVersion = value; }
        }

        [DataMember(Name = "AVRBootVersion", EmitDefaultValue = false)]
        public UInt32 AVRBootVersion
        {
            get { return this._avrBootVersion; }
            set { this._avrBootVersion = value; }
        }

        [DataMember(Name = "EmberVersion", EmitDefaultValue = false)]
        public UInt32 EmberVersion
        {
            get { return this._emberVersion; }
            set { this._emberVersion = value; }
        }

        [DataMember(Name = "LockFWVersion", EmitDefaultValue = false)]
        public UInt32 LockFWVersion
        {
            get { return this._lockFWVersion; }
            set { this._lockFWVersion = value; }
        }

        [DataMember(Name = "LockBootVersion", EmitDefaultValue = false)]
        public UInt32 LockBootVersion
        {
            get { return this._lockBootVersion; }
            set { this._lockBootVersion = value; }
        }

        /// <summary>
        /// Uses this.GetType(), so an instance of a subclass is written with its own contract
        /// rather than only the members declared here.
        /// </summary>
        public string Serialize()
        {
            string result = string.Empty;

            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    DataContractJsonSerializer serializer = new DataContractJsonSerializer(this.GetType());
                    serializer.WriteObject(stream, this);
                    // The serializer has written UTF-8 bytes into the stream; decoding them gives
                    // the JSON text returned to the caller.
                    result = Encoding.UTF8.GetString(stream.ToArray());
                }
            }
            catch (Exception e)
            {
                // Any failure leaves result as string.Empty, which is what the caller receives.
                Console.WriteLine(e.ToString());
            }

            return result;
        }

        /// <summary>
        /// Returns null if jsonString is null, is not valid JSON or does not match the contract;
        /// the exception only reaches the console.
        /// </summary>
        public static LegacyFirmwareUpgrade Deserialize(string jsonString)
        {
            LegacyFirmwareUpgrade info = null;

            try
            {
                // The buffer is sized with GetByteCount so that GetBytes fills it exactly; the
                // input "{}" gives 2 bytes and an instance in which no member is set by the JSON.
                byte[] jsonBytes = new byte[Encoding.UTF8.GetByteCount(jsonString)];
                Encoding.UTF8.GetBytes(jsonString, 0, jsonString.Length, jsonBytes, 0);

                using (MemoryStream ms = new MemoryStream(jsonBytes))
                {
                    // Members are matched by their DataMember names, including the base envelope
                    // names such as MessageID.
                    DataContractJsonSerializer jsonSer = new DataContractJsonSerializer(typeof(LegacyFirmwareUpgrade));
                    info = (LegacyFirmwareUpgrade)jsonSer.ReadObject(ms);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }

            return info;
        }
    }
}
