/*
 * Carries a legacy lock configuration message: the base envelope plus a nested LockSettings
 * object, raw configuration bytes and a configuration timestamp. Serialize and Deserialize convert
 * it to and from JSON in the same way as LegacyFirmwareUpgrade. The nested LockSettings brings its
 * schedules, holidays and credentials into the same JSON document. Both methods print any
 * exception and return an empty string or null instead of throwing.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.IO;
using System.Text;

namespace Multi_Segment_Gateway_Commmands.Legacy
{
    [DataContract(Name = "LegacyLockInformation")]
    public class LegacyLockInformation : LegacyBaseCommand
    {
        private LockSettings _lockSettings;
        private byte[] _configData;
        private DateTime _configTimeStamp;

        [DataMember(Name = "LockInformation", EmitDefaultValue = false)]
        public LockSettings LockInformation
        {
            get { return this._lockSettings; }
            set { this._lockSettings = value; }
        }

        [DataMember(Name = "ConfigData", EmitDefaultValue = false)]
        public byte[] ConfigData
        {
            get { return this._configData; }
            set { this._configData = value; }
        }

        /// <summary>
        /// Unlike the other two members, ConfigTimeStamp has no EmitDefaultValue = false, so it is
        /// written even when it is DateTime.MinValue.
        /// </summary>
        [DataMember(Name = "ConfigTimeStamp")]
        public DateTime ConfigTimeStamp
        {
            get { return this._configTimeStamp; }
            set { this._configTimeStamp = value; }
        }

        public string Serialize()
        {
            string result = string.Empty;

            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    // The runtime type is used, so a derived instance serializes with its own
                    // members as well.
                    DataContractJsonSerializer serializer = new DataContractJsonSerializer(this.GetType());
                    serializer.WriteObject(stream, this);
                    result = Encoding.UTF8.GetString(stream.ToArray());
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }

            return result;
        }

        /// <summary>
        /// Null, malformed or mismatched input yields null rather than an exception.
        /// </summary>
        public static LegacyLockInformation Deserialize(string jsonString)
        {
            LegacyLockInformation info = null;

            try
            {
                // The UTF-8 buffer is sized exactly, so a character outside ASCII takes more than
                // one byte; "é" alone needs 2.
                byte[] jsonBytes = new byte[Encoding.UTF8.GetByteCount(jsonString)];
                Encoding.UTF8.GetBytes(jsonString, 0, jsonString.Length, jsonBytes, 0);

                using (MemoryStream ms = new MemoryStream(jsonBytes))
                {
                    DataContractJsonSerializer jsonSer = new DataContractJsonSerializer(typeof(LegacyLockInformation));
                    info = (LegacyLockInformation)jsonSer.ReadObject(ms);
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
