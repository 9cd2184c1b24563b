/*
 * Defines the JSON data contracts for legacy gateway and lock messages, plus the numeric codes
 * that go with them. Each command class derives from LegacyBaseCommand and has its own Serialize
 * and Deserialize pair. Each pair builds a DataContractJsonSerializer for its class, writes or
 * reads UTF-8 bytes through a MemoryStream, and on any exception prints it to the console and
 * returns an empty string or null. The lock status and topology info classes have no serializer of
 * their own; they travel as list elements inside LegacyCommand. Every data member sets
 * EmitDefaultValue = false, so zero, false, null and zero-valued enum members are left out of the
 * JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.IO;

namespace Multi_Segment_Gateway_Commmands {
    namespace Legacy {
        /// <summary>
        /// Per-lock status record, carried in LegacyCommand.LockStatusInfoList. The JSON names come
        /// from the DataMember attributes, not the C# names, so renaming a property is safe but
        /// changing a Name breaks the wire format.
        /// </summary>
        [DataContract(Name = "LegacyLockStatusInfo")]
        public class LegacyLockStatusInfo {
            /// <summary>
            /// Exposed as DeviceID in C# but written to JSON as "LockID"; a value of 0 is omitted
            /// from the output.
            /// </summary>
            private UInt16 _deviceID;
            [DataMember(Name = "LockID", EmitDefaultValue = false)]
            public UInt16 DeviceID {
                get { return _deviceID; }
                set { _deviceID = value; }
            }

            /// <summary>
            /// Raw 16-bit level; the code applies no scaling or range check, and a level of 0 does
            /// not appear in the JSON.
            /// </summary>
            private UInt16 _batteryLevel;
            [DataMember(Name="BatteryLevel", EmitDefaultValue = false)]
            public UInt16 BatteryLevel {
                get { return _batteryLevel; }
                set { _batteryLevel = value; }

            }

            /// <summary>
            /// Because 0 is the default and EmitDefaultValue is false, an OK state is never
            /// written; a reader that finds no "BatteryState" key gets 0, which the comment above
            /// maps to OK.
            /// </summary>
            private byte _batteryState;
            // 0 = OK, 1 = LOW, 2 = CRITICAL
            [DataMember(Name="BatteryState", EmitDefaultValue = false)]
            public byte BatteryState {
                get { return _batteryState; }
                set { _batteryState = value; }
            }

            // Lock HW Flags
            // Bit 0: Keyswitch State
            // Bit 1: Thumbturn State
            // Bit 2: Latchbolt Actuator
            // Bit 3: Deadbolt Actuator
            // Bit 4: Door Position
            // Bit 5: Local/Sec Stack State
            private byte _lockHWFlags;
            /// <summary>
            /// Bit-packed value. For example, 0x11 sets bits 0 and 4 (keyswitch and door position),
            /// and 0x20 alone is the stack-state bit. Bits 6 and 7 have no listed meaning. When no
            /// bit is set, the value is 0 and is omitted.
            /// </summary>
            [DataMember(Name="HWFlags", EmitDefaultValue = false)]
            public byte HWFlags {
                get { return _lockHWFlags; }
                set { _lockHWFlags = value; }
            }

            // Lock Function
            // 0x00 = Entry, 0x01= Residence, 0x02 = Privace
            private byte _lockFunction;
            /// <summary>
            /// The C# property LockCount reads and writes _lockFunction and is serialized under the
            /// key "LockFuncation"; all three names must stay in step with whatever reads this
            /// JSON.
            /// </summary>
            [DataMember(Name="LockFuncation", EmitDefaultValue = false)]
            public byte LockCount {
                get { return _lockFunction; }
                set { _lockFunction = value; }
            }

            // Odometer - Count total of the TLB cycle
            private UInt32 _odometer;
            /// <summary>
            /// Unsigned 32-bit counter that wraps from 4294967295 to 0 if incremented past its
            /// range; the value 0 is not emitted.
            /// </summary>
            [DataMember(Name="Odometer", EmitDefaultValue = false)]
            public uint Odometer {
                get { return _odometer; }
                set { _odometer = value; }

            }

            /* Lock info */
            private byte _lastKeyPress;
            /// <summary>
            /// Single byte as received; the code places no constraint on its value.
            /// </summary>
            [DataMember(Name="LastKeyPress",EmitDefaultValue = false)]
            public byte LastKeyPress {
                get { return _lastKeyPress; }
                set { _lastKeyPress = value; }
            }

            private UInt32 _openings;
            /// <summary>
            /// The property is private, but DataContractJsonSerializer still writes and reads it
            /// because it has a DataMember attribute; only code inside this class can set it, yet
            /// it round-trips through JSON.
            /// </summary>
            [DataMember(Name="Openings", EmitDefaultValue = false)]
            private UInt32 Openings {
                get { return _openings; }
                set { _openings = value; }
            }

            private UInt16 _lockState;
            /// <summary>
            /// Serialized as a plain unsigned number; 0 is omitted.
            /// </summary>
            [DataMember(Name="LockState", EmitDefaultValue = false)] 
            public UInt16 LockState {
                get { return _lockState; }
                set { _lockState = value; }
            }

            private byte[] _lockModel;
            /// <summary>
            /// A null array is omitted, while an empty but non-null array is still written, so null
            /// and empty are distinct on the wire.
            /// </summary>
            [DataMember(Name = "LockModel", EmitDefaultValue = false)]
            public byte[] LockModel {
                get { return _lockModel; }
                set { _lockModel = value; }
            }
        }

        /// <summary>
        /// Status request message. It pairs a StatusRequest object with a RequestTypeMasks value;
        /// each is dropped from the JSON when it holds its type's default.
        /// </summary>
        [DataContract(Name = "LegacyStatusRequest")]
        public class LegacyStatusRequest : LegacyBaseCommand {
            private StatusRequest _request;
            [DataMember(Name = "StatusRequest", EmitDefaultValue = false)]
            public StatusRequest Request {
                get { return _request; }
                set { _request = value; }
            }

            private RequestTypeMasks _requestTypeMasks;
            [DataMember(Name = "RequestType",EmitDefaultValue = false)]
            public RequestTypeMasks RequestType {
                get { return _requestTypeMasks; }
                set { _requestTypeMasks = value; }
            }

            /// <summary>
            /// Returns the JSON for this object, or String.Empty if serialization threw. Callers
            /// must treat String.Empty as failure, because a successful call always yields at least
            /// an object literal.
            /// </summary>
            public String Serialize() {
                String jsonString = String.Empty;
                try {
                    using (MemoryStream serializerStream = new MemoryStream()) {
                        // this.GetType() is used, so an instance of a derived class is serialized
                        // with the derived contract rather than this one.
                        System.Runtime.Serialization.Json.DataContractJsonSerializer jsonSerializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(this.GetType());
                        jsonSerializer.WriteObject(serializerStream, this);
                        // The serializer writes UTF-8 by default, so decoding the buffer with UTF8
                        // gives back the exact text; ToArray copies only the written length, not
                        // the stream's spare capacity.
                        jsonString = Encoding.UTF8.GetString(serializerStream.ToArray());
                    }
                }
                catch (Exception ex) {
                    // The exception is only printed; nothing is rethrown, so the failure surfaces
                    // to the caller solely through the empty return value.
                    Console.WriteLine(ex.ToString());
                }
                return jsonString;
                
            }

            /// <summary>
            /// Parses JSON into a new LegacyStatusRequest, or returns null if the text is null,
            /// empty, not valid JSON or does not match the contract.
            /// </summary>
            public static LegacyStatusRequest Deserialize(String jsonString) {
                LegacyStatusRequest cmd = null;
                try {
                    // GetByteCount sizes the buffer so that the next call, encoding all
                    // jsonString.Length characters, fills it exactly; a null string throws here
                    // and ends in the catch with a null result.
                    byte[] jsonBytes = new byte[Encoding.UTF8.GetByteCount(jsonString)];
                    Encoding.UTF8.GetBytes(jsonString, 0, jsonString.Length, jsonBytes, 0);
                    using (System.IO.MemoryStream deSerializestream = new System.IO.MemoryStream(jsonBytes)) {
                        System.Runtime.Serialization.Json.DataContractJsonSerializer jsonSerializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(LegacyStatusRequest));
                        // ReadObject does not run constructors or field initializers, so every
                        // member absent from the JSON keeps its type's default value rather than
                        // any initializer value.
                        cmd = (LegacyStatusRequest)jsonSerializer.ReadObject(deSerializestream);
                    }
                }
                catch (Exception ex) {
                    Console.WriteLine(ex.ToString());
                }
                // Still null if any step above threw; callers must check before use.
                return cmd;
            }
        }

        /// <summary>
        /// Remote lock control message addressed to a node. It carries ZAC authentication status
        /// and node ID, a RemoteLockCommand and a LockControl value.
        /// </summary>
        [DataContract(Name = "LegacyLockControl")]
        public class LegacyLockControl : LegacyBaseCommand {
            /// <summary>
            /// New objects start at ZACStatus.None, but a deserialized object with no
            /// "ZACAuthenticated" key holds the enum's zero value instead, since initializers are
            /// skipped on reading.
            /// </summary>
            private ZACStatus _zacAuthenticated = ZACStatus.None;
            [DataMember(Name = "ZACAuthenticated", EmitDefaultValue = false)]
            public ZACStatus ZACAuthenticated {
                get { return _zacAuthenticated; }
                set { _zacAuthenticated = value; }
            }

            /// <summary>
            /// The value 0 is not emitted, so a node ID of 0 cannot be told apart from an absent
            /// one in the JSON.
            /// </summary>
            private UInt16 _zacNodeID;
            [DataMember(Name = "ZACNodeID", EmitDefaultValue = false)]
            public UInt16 ZACNodeID {
                get { return _zacNodeID; }
                set { _zacNodeID = value; }
            }

            /// <summary>
            /// Serialized under "RemoteCommand", not under the property name.
            /// </summary>
            private RemoteLockCommand _remoteLockCommand;
            [DataMember(Name = "RemoteCommand", EmitDefaultValue = false)]
            public RemoteLockCommand RemoteLockCommand {
                get { return _remoteLockCommand; }
                set { _remoteLockCommand = value; }
            }

            private LockControl _lockControl;
            [DataMember(Name = "LockControl", EmitDefaultValue = false)]
            public LockControl LockControl {
                get { return _lockControl; }
                set { _lockControl = value; }
            }

            /// <summary>
            /// Same pattern as LegacyStatusRequest.Serialize: String.Empty means serialization
            /// failed and the exception went only to the console.
            /// </summary>
            public String Serialize() {
                String jsonString = String.Empty;
                try {
                    using (MemoryStream serializerStream = new MemoryStream()) {
                        System.Runtime.Serialization.Json.DataContractJsonSerializer jsonSerializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(this.GetType());
                        jsonSerializer.WriteObject(serializerStream, this);
                        jsonString = Encoding.UTF8.GetString(serializerStream.ToArray());
                    }
                }
                catch (Exception ex) {
                    Console.WriteLine(ex.ToString());
                }
                return jsonString;

            }

            /// <summary>
            /// Same pattern as LegacyStatusRequest.Deserialize: a null return means the text could
            /// not be read as this contract.
            /// </summary>
            public static LegacyLockControl Deserialize(String jsonString) {
                LegacyLockControl cmd = null;
                try {
                    byte[] jsonBytes = new byte[Encoding.UTF8.GetByteCount(jsonString)];
                    Encoding.UTF8.GetBytes(jsonString, 0, jsonString.Length, jsonBytes, 0);
                    using (System.IO.MemoryStream deSerializestream = new System.IO.MemoryStream(jsonBytes)) {
                        System.Runtime.Serialization.Json.DataContractJsonSerializer jsonSerializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(LegacyLockControl));
                        cmd = (LegacyLockControl)jsonSerializer.ReadObject(deSerializestream);
                    }
                }
                catch (Exception ex) {
                    Console.WriteLine(ex.ToString());
                }
                return cmd;
            }
        }

        /// <summary>
        /// Miscellaneous controller message. It carries a reset byte and a set of time values:
        /// controller time plus UTC and DST offsets.
        /// </summary>
        [DataContract(Name = "LegacyZigbeeMiscControl")]
        public class LegacyZigbeeMiscControl : LegacyBaseCommand {
            /// <summary>
            /// Defaults to 0xff for objects built in code. A 0 is omitted on writing, and a reader
            /// that sees no key gets 0, not 0xff, because initializers do not run during
            /// deserialization.
            /// </summary>
            private byte _resetController = 0xff;
            [DataMember(Name = "ResetController",EmitDefaultValue = false)]
            public byte ResetController {
                get { return _resetController; }
                set { _resetController = value; }
            }

            private UInt32 _utcControllerTime;
            [DataMember(Name="UTCControllerTime",EmitDefaultValue=false)]
            public UInt32 UTCControllerTime {
                get { return _utcControllerTime; }
                set { _utcControllerTime = value; }
            }

            /// <summary>
            /// Signed, so negative offsets are carried as negative JSON numbers; an offset of
            /// exactly 0 is omitted.
            /// </summary>
            private Int32 _utcOffset;
            [DataMember(Name = "UTCOffset", EmitDefaultValue = false)]
            public Int32 UTCOffset {
                get { return _utcOffset; }
                set { _utcOffset = value; }
            }

            /// <summary>
            /// Signed like UTCOffset; the code does not relate the two offsets or check their
            /// units.
            /// </summary>
            private Int32 _dstOffset;
            [DataMember(Name="DSTOffset",EmitDefaultValue = false)]
            public Int32 DSTOffset {
                get { return _dstOffset; }
                set { _dstOffset = value; }
            }

            /// <summary>
            /// Same pattern as LegacyStatusRequest.Serialize; an empty return signals failure.
            /// </summary>
            public String Serialize() {
                String jsonString = String.Empty;
                try {
                    using (MemoryStream serializerStream = new MemoryStream()) {
                        System.Runtime.Serialization.Json.DataContractJsonSerializer jsonSerializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(this.GetType());
                        jsonSerializer.WriteObject(serializerStream, this);
                        jsonString = Encoding.UTF8.GetString(serializerStream.ToArray());
                    }
                }
                catch (Exception ex) {
                    Console.WriteLine(ex.ToString());
                }
                return jsonString;

            }

            /// <summary>
            /// Same pattern as LegacyStatusRequest.Deserialize; a null return signals failure.
            /// </summary>
            public static LegacyZigbeeMiscControl Deserialize(String jsonString) {
                LegacyZigbeeMiscControl cmd = null;
                try {
                    byte[] jsonBytes = new byte[Encoding.UTF8.GetByteCount(jsonString)];
                    Encoding.UTF8.GetBytes(jsonString, 0, jsonString.Length, jsonBytes, 0);
                    using (System.IO.MemoryStream deSerializestream = new System.IO.MemoryStream(jsonBytes)) {
                        System.Runtime.Serialization.Json.DataContractJsonSerializer jsonSerializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(LegacyZigbeeMiscControl));
                        cmd = (LegacyZigbeeMiscControl)jsonSerializer.ReadObject(deSerializestream);
                    }
                }
                catch (Exception ex) {
                    Console.WriteLine(ex.ToString());
                }
                return cmd;
            }
        }

        [DataContract(Name = "LegacyZigBeeNetworkControl")]
        public class LegacyZigBeeNetworkControl : LegacyBaseCommand {
            // 0 = STOP, 1=START
            private ZigBeeNetworkControlTypes _zigBeeNetworkControlType;
            /// <summary>
            /// The comment above gives 0 as STOP. Because 0 is the default, a STOP value is never
            /// written, and a missing key reads back as 0.
            /// </summary>
            [DataMember(Name="ZigBeeNetworkControlType",EmitDefaultValue = false)]
            public ZigBeeNetworkControlTypes ZigBeeNetworkControlType {
                get { return _zigBeeNetworkControlType; }
                set { _zigBeeNetworkControlType = value; }
            }

            /* Join on duration */
            private Byte _joinOnDuration;
            /// <summary>
            /// One byte, so the duration can only range from 0 to 255; 0 is omitted.
            /// </summary>
            [DataMember(Name="JoinOnDuration", EmitDefaultValue = false)]
            public Byte JoinOnDuration {
                get { return _joinOnDuration; }
                set { _joinOnDuration = value; }
            }

            /// <summary>
            /// Objects built in code start at 0x0B (11). As with the other initialized fields, a
            /// deserialized object without the key reads as 0 instead.
            /// </summary>
            private Byte _zigbeeChannel = 0x0B;
            [DataMember(Name = "ZigBeeChannel", EmitDefaultValue = false)]
            public Byte ZigbeeChannel {
                get { return _zigbeeChannel; }
                set { _zigbeeChannel = value; }
            }

            /// <summary>
            /// Same pattern as LegacyStatusRequest.Serialize; an empty return signals failure.
            /// </summary>
            public String Serialize() {
                String jsonString = String.Empty;
                try {
                    using (MemoryStream serializerStream = new MemoryStream()) {
                        System.Runtime.Serialization.Json.DataContractJsonSerializer jsonSerializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(this.GetType());
                        jsonSerializer.WriteObject(serializerStream, this);
                        jsonString = Encoding.UTF8.GetString(serializerStream.ToArray());
                    }
                }
                catch (Exception ex) {
                    Console.WriteLine(ex.ToString());
                }
                return jsonString;

            }

            /// <summary>
            /// Same pattern as LegacyStatusRequest.Deserialize; a null return signals failure.
            /// </summary>
            public static LegacyZigBeeNetworkControl Deserialize(String jsonString) {
                LegacyZigBeeNetworkControl cmd = null;
                try {
                    byte[] jsonBytes = new byte[Encoding.UTF8.GetByteCount(jsonString)];
                    Encoding.UTF8.GetBytes(jsonString, 0, jsonString.Length, jsonBytes, 0);
                    using (System.IO.MemoryStream deSerializestream = new System.IO.MemoryStream(jsonBytes)) {
                        System.Runtime.Serialization.Json.DataContractJsonSerializer jsonSerializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(LegacyZigBeeNetworkControl));
                        cmd = (LegacyZigBeeNetworkControl)jsonSerializer.ReadObject(deSerializestream);
                    }
                }
                catch (Exception ex) {
                    Console.WriteLine(ex.ToString());
                }
                return cmd;
            }
        }

        /// <summary>
        /// One entry of a network topology report, carried in
        /// LegacyCommand.ZigBeeNetworkTopologyList. It records a node, its forwarding node, and
        /// link quality in both directions.
        /// </summary>
        [DataContract(Name="LegacyZigBeeNetworkTopologyInfo")]
        public class LegacyZigBeeNetworkTopologyInfo {
            /* Device Type */
            private Byte _deviceType;
            [DataMember(Name="DeviceType", EmitDefaultValue = false)]
            public Byte DeviceType {
                get { return _deviceType; }
                set { _deviceType = value; }
            }

            /* Node ID */
            private UInt16 _nodeID;
            [DataMember(Name="NodeID",EmitDefaultValue = false)]
            public UInt16 NodeID {
                get { return _nodeID; }
                set { _nodeID = value; }
            }

            /* Forwarding Node ID */
            private UInt16 _forwardNodeID;
            /// <summary>
            /// Written only when non-zero, so a forwarding node ID of 0 does not appear in the
            /// JSON.
            /// </summary>
            [DataMember(Name="ForwardNodeID",EmitDefaultValue = false)]
            public UInt16 ForwardNodeID {
                get { return _forwardNodeID; }
                set { _forwardNodeID = value; }
            }

            /* RSSI To the node (RSSI back to node) */
            private Byte _rssiTo;
            /// <summary>
            /// Raw byte as reported; the code applies no sign or dBm conversion.
            /// </summary>
            [DataMember(Name="RSSITo", EmitDefaultValue = false)]
            public Byte RSSITo {
                get { return _rssiTo; }
                set { _rssiTo = value; }
            }

            /* RSSI From the node (RSSI from node) */
            private Byte _rssiFrom;
            [DataMember(Name="RSSIFrom", EmitDefaultValue = false)]
            public Byte RSSIFrom {
                get { return _rssiFrom; }
                set { _rssiFrom = value; }
            }

            /* LQI To the node (LQI back to node) */
            [DataMember(Name="LQITo", EmitDefaultValue = false)]
            public Byte LQITo {
                get { return _lqiTo; }
                set { _lqiTo = value; }
            }
            /// <summary>
            /// The backing field is public but has no DataMember, so it is not serialized on its
            /// own; the value reaches the JSON only through the LQITo property.
            /// </summary>
            public Byte _lqiTo;

            /* LQI From the node (LQI from node) */
            [DataMember(Name="LQIFrom", EmitDefaultValue = false)]
            public Byte LQIFrom {
                get { return _lqiFrom; }
                set { _lqiFrom = value; }
            }
            /// <summary>
            /// Same arrangement as _lqiTo: only the LQIFrom property is part of the contract.
            /// </summary>
            public Byte _lqiFrom;
        }

        /// <summary>
        /// Catch-all legacy message whose members cover identification, status, audit, topology,
        /// programming and delivery data. A given message fills only the members it needs, and the
        /// rest, being default, are left out of the JSON. Fields here that have no DataMember
        /// attribute are not part of the JSON at all, so they do not survive Serialize followed by
        /// Deserialize.
        /// </summary>
        [DataContract(Name = "LegacyCommand")]
        public class LegacyCommand : LegacyBaseCommand {

            /* Controller type */
            private byte _controllerType;

            /* Node ID */
            private UInt16 _nodeID;
            /// <summary>
            /// Reads and writes _lockID, which is declared further down; this is separate from
            /// NodeID and is serialized as "LockID".
            /// </summary>
            [DataMember(Name = "LockID", EmitDefaultValue = false)]
            public UInt16 LockID {
                get { return _lockID; }
                set { _lockID = value; }
            }
            /// <summary>
            /// Backed by _nodeID; a node ID of 0 is omitted like every other default.
            /// </summary>
            [DataMember(Name = "NodeID", EmitDefaultValue = false)]
            public UInt16 NodeID {
                get { return _nodeID; }
                set { _nodeID = value; }
            }

            /* MAC Address */
            private UInt16 _lockID;
            /// <summary>
            /// Null is omitted, while an empty array is written; the code does not enforce any
            /// address length.
            /// </summary>
            private byte[] _macAddress;
            [DataMember(Name = "MACAddress", EmitDefaultValue = false)]
            public byte[] MACAddress {
                get { return _macAddress; }
                set { _macAddress = value; }
            }

            /* Door ID */
            private UInt16 _doorID;

            [DataMember(Name = "DoorID", EmitDefaultValue = false)]
            public UInt16 DoorID {
                get { return _doorID; }
                set { _doorID = value; }
            }

            /* Blob CRC */
            private UInt32 _blobCRC32;
            /// <summary>
            /// A CRC of exactly 0 is indistinguishable from "not sent" in the JSON, because 0 is
            /// omitted.
            /// </summary>
            [DataMember(Name = "BlobCRC32", EmitDefaultValue = false)]
            public UInt32 BlobCRC32 {
                get { return _blobCRC32; }
                set { _blobCRC32 = value; }
            }

            /* Gateway identication list*/
            private List<LegacyGatewayIdentificationInfo> _gatewayIdentificationList;
            /// <summary>
            /// The C# property is GatewatIdentificationList while the JSON key is
            /// "GatewayIdentificationInfoList"; code must use the former and the wire the latter.
            /// </summary>
            [DataMember(Name = "GatewayIdentificationInfoList", EmitDefaultValue = false)]
            public List<LegacyGatewayIdentificationInfo> GatewatIdentificationList {
                get { return _gatewayIdentificationList; }
                set { _gatewayIdentificationList = value; }
            }

            /* Gateway status list */
            private List<LegacyGatewayStatusInfo> _gatewayStatusList;
            [DataMember(Name = "GatewayStatusInfoList", EmitDefaultValue = false)]
            public List<LegacyGatewayStatusInfo> GatewayStatusInfoList {
                get { return _gatewayStatusList; }
                set { _gatewayStatusList = value; }
            }

            /* Lock Audit Data */
            private byte[] _lockAuditData;
            /// <summary>
            /// Opaque byte payload; it is passed through without parsing.
            /// </summary>
            [DataMember(Name = "LockAuditData", EmitDefaultValue = false)]
            public byte[] LockAuditData {
                get { return _lockAuditData; }
                set { _lockAuditData = value; }
            }

            /* Lock Error status */
            private byte _lockErrorStatus;
            [DataMember(Name = "LockErrorStatus", EmitDefaultValue = false)]
            public byte LockErrorStatus {
                get { return _lockErrorStatus; }
                set { _lockErrorStatus = value; }
            }

            /* OTA Lock Events */
            private byte[] _otaLockEvents;
            /// <summary>
            /// Opaque byte payload, passed through unchanged like LockAuditData.
            /// </summary>
            [DataMember(Name = "OTALockEvents", EmitDefaultValue = false)]
            public byte[] OTALockEvents {
                get { return _otaLockEvents; }
                set { _otaLockEvents = value; }
            }

            /* Lock Identification */
            private List<LegacyLockIdentificationInfo> _lockIdentificationList;
            [DataMember(Name = "LockIdentificationList", EmitDefaultValue = false)]
            public List<LegacyLockIdentificationInfo> LockIdentificationList {
                get { return _lockIdentificationList; }
                set { _lockIdentificationList = value; }
            }

            /* Lock RF State */
            private byte _lockRFState;
            [DataMember(Name = "LockRFState", EmitDefaultValue = false)]
            public byte LockRFState {
                get { return _lockRFState; }
                set { _lockRFState = value; }
            }

            /* Lock status */
            private List<LegacyLockStatusInfo> _lockStatusList;
            /// <summary>
            /// Each element is a LegacyLockStatusInfo serialized with that class's own contract
            /// names.
            /// </summary>
            [DataMember(Name = "LockStatusInfoList", EmitDefaultValue = false)]
            public List<LegacyLockStatusInfo> LockStatusInfoList {
                get { return _lockStatusList; }
                set { _lockStatusList = value; }
            }

            /* Update Progress */
            private byte _updateProgress;
            /// <summary>
            /// One byte, so progress values range from 0 to 255; the code does not cap it at 100,
            /// and 0 is omitted.
            /// </summary>
            [DataMember(Name = "UpdateProgress", EmitDefaultValue = false)]
            public byte UpdateProgress {
                get { return _updateProgress; }
                set { _updateProgress = value; }
            }

            /* Transaction Status */
            private TransactionStatus _transactionStatus = TransactionStatus.UNDEFINED;
            /// <summary>
            /// Initialized to TransactionStatus.UNDEFINED for new objects; a deserialized object
            /// without this key holds the enum's zero value instead.
            /// </summary>
            [DataMember(Name = "TransactionStatus", EmitDefaultValue = false)]
            public TransactionStatus TransactionStatus {
                get { return _transactionStatus; }
                set { _transactionStatus = value; }
            }

            /* Message type */
            private LockEventType _messageType = LockEventType.LOCK_NONE;

            /* Lock ZAC ID */
            private UInt32 _lockZACID;
            /// <summary>
            /// Unsigned 32-bit ID; 0 is not emitted.
            /// </summary>
            [DataMember(Name = "LockZACID", EmitDefaultValue = false)]
            public UInt32 LockZACID {
                get { return _lockZACID; }
                set { _lockZACID = value; }
            }

            private List<LegacyZigBeeNetworkTopologyInfo> _zigBeeNetworkTopologyList;
            [DataMember(Name = "ZigBeeNetworkTopologyList", EmitDefaultValue = false)]
            public List<LegacyZigBeeNetworkTopologyInfo> ZigBeeNetworkTopologyList {
                get { return _zigBeeNetworkTopologyList; }
                set { _zigBeeNetworkTopologyList = value; }
            }

            /// <summary>
            /// DELIVEREDTOHUB is 0, so that status is never written. A new object defaults to
            /// UNDEFINED (99), but a deserialized object with no "DeliveryStatus" key reads as
            /// DELIVEREDTOHUB, because initializers are skipped on reading.
            /// </summary>
            private DeliveryStatus _deliveryStatus = DeliveryStatus.UNDEFINED;
            [DataMember(Name = "DeliveryStatus", EmitDefaultValue = false)]
            public DeliveryStatus DeliveryStatus {
                get { return _deliveryStatus; }
                set { _deliveryStatus = value; }
            }

            /// <summary>
            /// Starts true for new objects and is written as true. A false value is omitted, and
            /// since deserialization skips the initializer, a missing key reads back as false, so
            /// both values round-trip.
            /// </summary>
            private bool _fullProgramming = true;
            [DataMember(Name = "FullProgramming", EmitDefaultValue = false)]
            public bool FullProgramming {
                get { return _fullProgramming; }
                set { _fullProgramming = value; }
            }

            /// <summary>
            /// Serialized as "LockConfigData"; null is omitted and an empty array is kept.
            /// </summary>
            private byte[] _lockCfgData;
            [DataMember(Name = "LockConfigData", EmitDefaultValue = false)]
            public byte[] LockConfigData {
                get { return _lockCfgData; }
                set { _lockCfgData = value; }
            }

            /* Check for firmware upgrade in progress */
            private Byte _firmwareUpdate;

            /* Is Lock in boot loader mode */
            private uint _lockBootVersion;

            /* Lock Firmware upgrade data */
            private byte[] _lockFirmwareUpgradeData;

            /* VFG time stamp */
            private uint _vfgTimeStamp;

            /// <summary>
            /// Serialized as "IsLockBusyProgramming"; only true ever appears in the JSON.
            /// </summary>
            private bool _isLockBusyProg;
            [DataMember(Name = "IsLockBusyProgramming", EmitDefaultValue = false)]
            public bool IsLockBusyProg {
                get { return _isLockBusyProg; }
                set { _isLockBusyProg = value; }
            }

            /* Is only override the FW upgrade type for dynamic programming algo management */
            private bool _overrideFWUpdateTypeFlag;

            /// <summary>
            /// No DataMember, so this value is not serialized and is lost across a JSON round trip.
            /// </summary>
            private byte _fwUpdateType_OriginalValue;

            /// <summary>
            /// No DataMember, so it stays local to the object that set it.
            /// </summary>
            private UInt32 _overrideFWUpdateType;

            /* Clear Buffer Command to flush FEM message store */
            public bool _clearBufferCommand;

            /// <summary>
            /// TIMESYNC_NONE is 0, so that value is omitted and is also what a missing key reads
            /// as.
            /// </summary>
            private HubMiscellaneousRequest _miscellaneousRequest;
            [DataMember(Name = "MiscellaneousRequest", EmitDefaultValue = false)]
            public HubMiscellaneousRequest MiscellaneousRequest {
                get { return _miscellaneousRequest; }
                set { _miscellaneousRequest = value; }
            }

            /// <summary>
            /// Same pattern as LegacyStatusRequest.Serialize; only DataMember properties appear in
            /// the output.
            /// </summary>
            public String Serialize() {
                String jsonString = String.Empty;
                try {
                    using (MemoryStream serializerStream = new MemoryStream()) {
                        System.Runtime.Serialization.Json.DataContractJsonSerializer jsonSerializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(this.GetType());
                        jsonSerializer.WriteObject(serializerStream, this);
                        jsonString = Encoding.UTF8.GetString(serializerStream.ToArray());
                    }
                }
                catch (Exception ex) {
                    Console.WriteLine(ex.ToString());
                }
                return jsonString;

            }

            /// <summary>
            /// Same pattern as LegacyStatusRequest.Deserialize; a null return signals failure, and
            /// non-contract fields come back as defaults.
            /// </summary>
            public static LegacyCommand Deserialize(String jsonString) {
                LegacyCommand cmd = null;
                try {
                    byte[] jsonBytes = new byte[Encoding.UTF8.GetByteCount(jsonString)];
                    Encoding.UTF8.GetBytes(jsonString, 0, jsonString.Length, jsonBytes, 0);
                    using (System.IO.MemoryStream deSerializestream = new System.IO.MemoryStream(jsonBytes)) {
                        System.Runtime.Serialization.Json.DataContractJsonSerializer jsonSerializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(LegacyCommand));
                        cmd = (LegacyCommand)jsonSerializer.ReadObject(deSerializestream);
                    }
                }
                catch (Exception ex) {
                    Console.WriteLine(ex.ToString());
                }
                return cmd;
            }

        }
    }

    /// <summary>
    /// Message identifiers. Most legacy codes fit in one byte, while the 0x1001/0x1002 and
    /// 0xC000-range values need 16 bits, and 0xFFFF marks an unset ID.
    /// </summary>
    public enum LegacyMessageID {
        GatewayConfiguration = 0x01,
        ZigBeeNetworkControl = 0x02,
        /// <summary>
        /// Value 0x03 is shared by nothing else; keep every value unique, because these numbers
        /// identify message kinds.
        /// </summary>
        StatusRequest = 0x03, //This message just forwards to device and replies with device status and downstream list of devices
        ZigbeeMiscControl = 0x04, // This message is forwarded to downstream list of devices
        ZigbeeFirmwareMiscControl = 0x05,
        DeleteDevice = 0x07,
        LockConfig = 0x10,
        LockControl = 0x11, 
        GatewayRouterIdentification = 0x20,
        GatewayRouterStatus = 0x21,
        ZigbeeNetworkTopology = 0x22,
        LockIdentification = 0x23,
        LockEvent = 0x24,
        LockAudit = 0x25,
        LockUpdateProgress = 0x26,
        MiscellaneousRequest = 0x27,
        TransactionResponse = 0x28,
        RFState = 0x29, //Message for gateway to report RF state to EPLEX.
        LockStatus = 0x30,
        ZacRequest = 0x31,
        TestReport = 0x32,
        /// <summary>
        /// 0x3D breaks the otherwise sequential 0x30-series run; no value between 0x32 and 0x3D is
        /// named.
        /// </summary>
        LockProgrammingAborted = 0x3D,
        VIPMessageCommand = 0x1001,
        VIPMessageEvent = 0x1002,
        // the substation merely forwards the legacy message directly to the 
        // remote lock segment
        GatewayConnectionStatus = 0xC000,
        /// <summary>
        /// Follows GatewayConnectionStatus in the 0xC000 block; these values exceed one byte.
        /// </summary>
        MessageDeliveryStatus = 0xC001,
        LockConnectionStatus = 0xC002,
        PMSToEplexMessage = 0xC100,
        EplexToPMSMessage = 0xC101,
        /// <summary>
        /// 0xEEEE lies outside every other block in this enum.
        /// </summary>
        ProgressTransactionUpdate = 0xEEEE,
        /// <summary>
        /// The name UNDEFINDED is spelled this way in code, so references must use it as is.
        /// </summary>
        UNDEFINDED = 0xFFFF,
    }

    /// <summary>
    /// None is -1, so the zero value of this enum is Gateway, not None; a default-initialized
    /// DeviceTypes reads as Gateway.
    /// </summary>
    public enum DeviceTypes {
        None =-1,
        Gateway = 0,
        Router = 1,
        Lock = 2,
        BeHomeGateway = 3,
    }

    /// <summary>
    /// Each non-zero value is a distinct single bit, so an OR such as Gateway_Router_Identify |
    /// Device_Status gives 0x05 and can be split back. Sync_Clock is 0 and cannot be detected
    /// inside such a combination.
    /// </summary>
    public enum GatewayControlTypes {
        Sync_Clock = 0x00,
        Gateway_Router_Identify = 0x01,
        Gateway_Router_Status = 0x02,
        Device_Status = 0x04,
        Firmware_Store_Status = 0x08,
        Event_Log = 0x10,
        Reboot = 0x4000,
        Reset_To_Factory = 0x8000,
    }

    /// <summary>
    /// Undefined is 99, leaving 8 to 98 unnamed; Error_None is 0 and is the default.
    /// </summary>
    public enum ErrorCodes {
        Error_None = 0,
        Timeout = 1,
        Invalid_Device = 2,
        Invalid_Request = 3,
        No_ZigBee_Network = 4,
        Config_Error = 5,
        Invalid_Parameters = 6,
        Firmware_Download_Error = 7,
        Undefined = 99,
    }

    /// <summary>
    /// Values run 0 to 4 in order; the first three match the 0x00 to 0x02 lock-function codes noted
    /// on LegacyLockStatusInfo.
    /// </summary>
    public enum FunctionTypes {
        EntryLock = 0,
        ResidenceLock = 1,
        PrivacyLock = 2,
        DeadlatchLock = 3,
        SwingboltLock = 4,
    }

    /// <summary>
    /// Mixes hex codes (0x00 to 0x20) with the decimal codes 100 and 101, which are 0x64 and 0x65
    /// and do not collide with the hex ones.
    /// </summary>
    public enum FirmwareUpdateActionTypes {
        Not_Used = 0x00,
        Enc2_Firmware_File = 0x01,
        Lock_Programming_Full = 0x02,
        Lock_Programming_Differential = 0x03,
        Clear_All = 0x10,
        Lock_Programming_Differential_New = 0x20,
        Download_completed = 100,
        Clear_Firmware_Store = 101,
    }

    /// <summary>
    /// Plain sequential values 0 to 2; Router is the zero default.
    /// </summary>
    public enum GatewayType {
        Router = 0,
        EPlex = 1,
        Norravio = 2,
    }

    /// <summary>
    /// Unknown_Event is -1, so each member after it takes the previous value plus one:
    /// Battery_Connected is 0, Key_Override_Detected is 1, and so on up to Door_Closed at 127.
    /// Inserting or removing a member anywhere before Door_Closed shifts every later implicit
    /// value.
    /// </summary>
    public enum AuditTypes {
        Unknown_Event = -1,
        Battery_Connected,
        Key_Override_Detected,
        Hard_Reset,
        Failed_Attempt_Penalty,
        Deadbolt_Projected,
        Deadbolt_Retracted,
        Low_Voltage_Shutdown,
        Start_Low_Battery_Warning,
        Clock_Power_Failure,
        Card_Device_Error,
	    Auto_Passage_Mode_Start,
	    Auto_Passage_Mode_End,
	    Enable_Remote_Unlock,
	    Disable_Remote_Unlock,
	    Privacy_Enabled,
	    Privacy_Disabled,
        Remote_Unlock,
        Clock_Device_Error,
        Invalid_PIN,  
        Invalid_Card, 
        DST_Start,    
        DST_End,      
        Holiday_Start,
        Holiday_End, 
        Timed_Passage_Mode_End,
        Open_PIN_Only,   
        Open_Card_Only,   
        Open_PIN_and_Card,
        Locked_by_User,   
        Access_Out_of_Schedule,
        Start_Manual_Programming_Mode,
        End_Manual_Programming_Mode,
        Start_Communications,   
        End_Communications,     
        Audit_Download,      
        Set_Date,            
        Set_Time,            
        Enable_Access_User,  
        Disable_Access_User, 
        Enable_M_Unit_User,  
        Disable_M_Unit_User, 
        Enable_Service_User, 
        Disable_Service_User,
        Enable_Guest,           
        Disable_Guest,          
        Enable_All_Users,       
        Disable_All_Users,      
        Delete_All_Users,       
        Enable_Manual_Passage_Mode,
        Disable_Passage_Mode,      
        Enable_Lockout_Mode,       
        Disable_Lockout_Mode,      
        Set_Unlock_Time,           
        Set_Tamper_Limit,          
        Set_Tamper_Penalty,        
        Reset_Defaults,            
        Manual_Diagnostic,         
        Set_Buzzer_Volume,         
        Set_Passage_Mode_Duration, 
        Master_Combo_Change,       
        Enable_Manager,            
        Disable_Manager,           
        Thumbturn_Present,         
        Thumbturn_Not_Present,     
        Lock_Function_Entry_Lock,  
        Lock_Function_Front_Door_Lock,
        Lock_Function_Apartment_Corridor_Lock,
        Lock_Function_Privacy_Lock,   
        Bootloader_Entry,
        Privileged_User_Passage_Mode,
        Latch_Holdback_with_Key,    
        Latch_Holdback_Off_with_Key,
        Swingbolt_moved_with_Key,    
        Latch_Holdback_Engage_Disengage_Timeout,
        Latch_Holdback_Engaged,  
        Latch_Holdback_Disengaged,
        Swingbolt_Engage_Retract_Timeout,
        Swingbolt_Moved,      
        Latch_Holdback_Enabled,     
        Latch_Holdback_Disabled,    
        Lock_set_to_Latch_Holdback_Function,
        Lock_set_to_Swingbolt_Function,
        ZAC_Entered_Wireless,                 
        ZAC_Accepted_Wireless,                
        ZAC_Rejected_Wireless,                
        Lock_Paged_Wireless,                  
        Emergency_Lockdown_Wireless,          
        Emergency_Passage_Wireless,           
        Cancel_Emergency_Wireless,            
        Individual_Passage_Wireless,          
        Individual_Lockdown_Wireless,         
        Cancel_Individual_Command_Wireless,   
        RF_Board_Detected_Wireless,           
        RF_Board_not_Detected_Wireless,       
        Connected_to_Network_Wireless,        
        Lock_Programming_Wireless,            
        Lock_Reprogramming_Wireless,          
        Lock_Diagnostics_Wireless,            
        Remote_Unlock_Wireless,               
        Clock_Updated_Wireless,               
        Lock_Status_Wireless,                 
        Lock_Audit_Wireless,                  
        Remote_Command_Failed_Wireless,      
        Keypad_Emergency_Cancel,
        Keypad_Emergency_Lockdown,
        Keypad_Emergency_Passage,
        Programming_Done,
        Programming_Failed,
        Audit_user_has_no_Prox_Card,
        Wireless_Emergency_not_Supported,
        Access_Denied_Incorrect_Credential,
        File_Open_Fail,
        File_Close_Fail,
        File_Header_Write_Fail,
        File_Record_Write_Fail,
        File_Add_User_Fail,
        File_Delete_User_Fail,
        OTA_Unknown_Command,
        Invalid_LRC,
        Lock_Event_Unknown,
        Opened_From_Inside,                 
        Passage_Mode_Enabled_by_Thumbturn,     
        Passage_Mode_Disabled_by_Thumbturn,    
        Resident_Lockout_Mode_Enabled,         
        Resident_Lockout_Mode_Disabled,        
        Door_Ajar,                             
        Door_Forced,                           
        Door_Closed,
        /// <summary>
        /// Numbering jumps here to an explicit 171, so 128 to 170 have no name; the next two
        /// members become 172 and 173.
        /// </summary>
        Temporary_Card_Cancelled_Wireless = 171,        
        Temporary_Card_Cancel_Failed_Wireless,          
        Seq_Number_Updt_Wireless,  
        /// <summary>
        /// Set explicitly to 175, leaving 174 unnamed between Seq_Number_Updt_Wireless (173) and
        /// this member.
        /// </summary>
        Audit_Access_Blocked_By_Lockdown = 175,    
    }

    /// <summary>
    /// Values are 0, 1, 2, 4 and 99, so 3 and 5 to 98 are unnamed; 0 (DELIVEREDTOHUB) is the value
    /// omitted from JSON by the DataMember settings above.
    /// </summary>
    public enum DeliveryStatus {
        DELIVEREDTOHUB = 0,
        HUB_OFFLINE = 1,
        MSG_EXPIRED = 2,
        MSG_ACKFAILED = 4,
        UNDEFINED = 99,
    }

    /// <summary>
    /// Request codes 0x2700 to 0x2703 share the high byte 0x27, the same number as
    /// LegacyMessageID.MiscellaneousRequest. TIMESYNC_NONE is 0, the default, and is never written
    /// to JSON.
    /// </summary>
    public enum HubMiscellaneousRequest {
        TIMESYNC_REQUEST = 0x2700,
        LOCK_PROG_READY = 0x2701,
        INTERNAL_GATEWAY_OFFLINE = 0x2702,
        INTERNAL_GATEWAY_ONLINE = 0x2703,
        TIMESYNC_NONE = 0x00,
    }
}
