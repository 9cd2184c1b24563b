/*
 * Holds one gateway message as a flat set of fields and converts it to and from JSON with
 * DataContractJsonSerializer. The fields cover header, device, ZigBee, gateway, lock, firmware,
 * topology and transaction data. A field reaches the JSON only through a property with a
 * DataMember attribute, and that attribute fixes the JSON key. The header members are marked
 * required, while most others set EmitDefaultValue = false, so they are written only when they
 * differ from their type's default. Serialize writes the current instance and returns an empty
 * string if it fails. The static Deserialize builds a new Command from a JSON string, and after
 * logging a failure it throws again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.IO;
using System.Runtime.Serialization.Json;

namespace Multi_Segment_Gateway_Commmands
{
    /// <summary>
    /// The contract name is fixed as "Command", so the JSON shape does not depend on the CLR
    /// namespace. Only members marked DataMember are written or read. When reading, the serializer
    /// creates the instance without running a constructor or any field initializer, so the initial
    /// values set further down apply only to objects built with new.
    /// </summary>
    [DataContract(Name = "Command")]
    public class Command
    {
        #region CommandMessage Declaration

        // ****** Op Codes 
        private MessageID _msgID;

        /// <summary>
        /// These header values back the members marked IsRequired below. A JSON Command must carry
        /// their keys, and a payload missing any of them makes Deserialize fail.
        /// </summary>
        private uint _messageSequence;
        private DateTime _messageTime;
        private ushort _messageExpiry;
        private ushort _gatewayID;
        private byte[] _gatewayUniqueID;
        private ushort _protocolVersion;
        private byte _priority;
        private uint _transactionID;

        // ****** Command Request Parameters 
        private DeviceTypes _deviceType;               // Low Bits of Devices ID, when high bit is set 
        /// <summary>
        /// The request parameters are optional in JSON: a zero ID is left out on write, and a
        /// missing key reads back as zero.
        /// </summary>
        private uint _deviceID;               //  mobilekey, smartphone, user, device, etc
        private ushort _nodeID;
        private uint _operatorID;           // Last User ID

        // ****** Command Configuration Message
        private byte[] _zigBeeMAC;
        /// <summary>
        /// An enum member under EmitDefaultValue = false is left out whenever its underlying value
        /// is 0, so a zero-valued enum entry never appears in the JSON.
        /// </summary>
        private ZigBeeControlTypes _zigBeeNetworkControl;
        private byte _joinOnDuration;
        /// <summary>
        /// This value is reachable only through the private DeviceNodeID property. Code outside
        /// this class cannot read or set it, and it changes only when a Command is deserialized.
        /// </summary>
        private ushort _deviceNodeID; 	// NodeID for MCU when Command is directed to MCU
        private byte _zigBeeChannel;        // Channel Change

        // ***** Gateway Control
        private GatewayControlTypes _control; // Command requests the type of control data desired
        private uint _resetToken;
        /// <summary>
        /// Like the DST start, end, offset and time zone fields below, this one is exposed only
        /// through a private property, so it moves only by way of JSON.
        /// </summary>
        private uint _setGatewayClock;          // can be network time, internal calculation
        private uint _utcOffset;
        private ushort _dstYear;
        private uint _dstStartTime;
        private uint _dstEndTime;
        /// <summary>
        /// A null time zone is left out of the JSON, but an empty string is not the default for
        /// string, so it is written as "".
        /// </summary>
        private string _timeZone;
        /// <summary>
        /// It is serialized under the key "DTSOffset", not "DSTOffset", and any reader of this JSON
        /// must use that exact spelling.
        /// </summary>
        private ushort _dstOffset;

        // ****** Gateway Configuration
        private GatewayType _gatewayType;
        private ushort _gatewayFWFamilyID;
        private ushort _gatewayVersion;                // Sequence Number for object version control
        private ushort _gatewayFirmwareID;             // Firmware Product ID Type
        /// <summary>
        /// A DateTime equal to default(DateTime) is treated as unset and left out. Any real build
        /// date is written in the serializer's own date format.
        /// </summary>
        private DateTime _gatewayBuildDate;             // time and date of the firmware's build
        private ushort _gatewayBootVersion;
        private ushort _gatewayBootID;                 // Bootloader Prodcut ID Type
        private ushort _rfFWFamilyID;
        private ushort _rfFirmwareVersion;
        private ushort _rfFirmwareID;
        /// <summary>
        /// Because 0 is the default, DHCP (0) is never written, and a missing key reads back as 0.
        /// A DHCP setting therefore survives a round trip even though no key is present. Static (1)
        /// is written as 1.
        /// </summary>
        private byte _netConfig;                      // DHCP =0 and Static = 1
        /// <summary>
        /// IPv4 addresses are held as uint. An address of 0 is left out of the JSON and reads back
        /// as 0.
        /// </summary>
        private uint _serverIP;
        private uint _deviceIP;                      // Server provides device IP
        private uint _networkGatewayIP;
        private uint _deviceNetMask;
        private string _serverName;
        private uint _localDNSIP;

        // ***** Gateway Status
        private byte _controllerType;	// internal purposes
        private ushort _zigBeeNodeID;
        private uint _upTime;
        private byte _lockCount;
        private byte _routerCount;
        private ushort _zigBeePANID;
        /// <summary>
        /// A null extended PAN ID array is left out. A non-null array is written whatever its
        /// contents.
        /// </summary>
        private byte[] _zigBeeXPANID;
        /// <summary>
        /// False booleans are left out of the JSON and an absent key reads as false, so only true
        /// values are visible on the wire.
        /// </summary>
        private bool _permitJoinOn;
        private bool _downloadReady;

        // ***** Lock Control
        private LockControlTypes _lockControlType;
        private bool _ZACStatus;
        private ushort _requestAudit;
        private uint _lockTransId;
        private ushort _lockID;
        private byte _auditControl;
        private ushort _restartSeq;
        /// <summary>
        /// A null door list is left out. An empty array is not null, so it is written as an empty
        /// JSON array.
        /// </summary>
        private uint[] _doorList;

        // ***** Lock Configuration
        private LockRequestTypes _lockRequestType;

        // ***** Lock Status
        private byte[] _lockEvent;             // report event where data has not changed
        private byte _lockErrorStatus;         // Internal/external error from mcu, temp alarm, fast spin, heading, etc
        /// <summary>
        /// Under EmitDefaultValue = false, a battery level of exactly 0 is indistinguishable in the
        /// JSON from a level that was never set.
        /// </summary>
        private ushort _batteryLevel;          // range of values of battery
        private byte _batteryState;            // 20/50/75/100/charging State
        private byte _lockHWFlags;             // Door8, Case8, ZWave1, ZHome1, Lost1, Braid5
        private byte _lockFunction;            // Auto, ZWave, Remote, Spin, Special, Anti, Manual 5
        private uint _odometer;               // measured in ticks
        private byte _lastKeypress;
        private uint _openings;
        private ushort _lockState;             // Locked, Unlocked, Inside, Outside, Rotating
        private byte[] _lockModel;             // Model of the Lock (collected by Manufacturer)
        /// <summary>
        /// The time is left out while it still holds default(DateTime). After Deserialize it keeps
        /// that default if the key was missing.
        /// </summary>
        private DateTime _currentTime;    // Time the Lock Received the Command
        private ushort _auditRecSeq;           // Record Sequence Number
        private byte[] _auditData;             // Raw Audit Data 
        private uint _auditCRC32;
        private uint _auditCount;
        /// <summary>
        /// The nested Audit object is written as a nested JSON object when it is not null, and it
        /// is left out when it is null.
        /// </summary>
        private Audit _audit;

        // ***** Lock Firmware
        private ushort _lockInternalID;        // internal device id for tracking inventory 
        /// <summary>
        /// The empty-string initializer makes a new Command write "ProductString":"" even when
        /// nothing was assigned. A Command read from JSON without this key holds null, because
        /// initializers do not run during deserialization.
        /// </summary>
        private string _productString = string.Empty;
        private uint _lockFWVersion;
        private ushort _avrVersion;
        private ushort _avrBootVersion;
        private ushort _emberVersion;
        private ushort _lockBootVersion;
        private DateTime _configTimeStamp;
        private uint _lockZACID;               // This is the ZAC ID from the lock vendor (if the lock comes from that vendor)
        private ushort _lockMainProductID;
        private ushort _lockBootProductID;
        private FirmwareUpdateActionTypes _firmwareUpdateAction;
        /// <summary>
        /// Firmware bytes travel inside the JSON with the rest of the message, so a large image
        /// makes both the serialized string and its UTF-8 buffer large.
        /// </summary>
        private byte[] _firmwareData;

        private LockSettings _lockSettings;
        private string _eventLog;

        // ***** Topology Info 
        private List<TopologyInfo> _topologyInfoList;
        /// <summary>
        /// RSSI samples are kept as raw bytes. A null array is left out of the JSON.
        /// </summary>
        private byte[] _rssi;
        private byte _percentDone;             // for firmware progress or other command progress status
        private List<FirmwareStoreInfo> _firmwareStoreInfoList;

        // ***** Transaction Status 
        private TransactionStatusTypes _transactionStatus;
        /// <summary>
        /// An error code whose enum value is 0 is left out. A reader that finds no key sees the
        /// zero code.
        /// </summary>
        private ErrorCodes _errorCode;
        private byte[] _zigbeeMessage;

        // ***** Device ID and Firmware Descriptors 
        private ushort _internalDeviceID;          // internal device id for tracking inventory
        private ushort _deviceFirmwareFamilyID;
        private ushort _deviceFirmwareProductID;
        /// <summary>
        /// The three version parts (major, minor, stable) are held in one byte array. The code does
        /// not check the array's length.
        /// </summary>
        private byte[] _deviceFirmwareVersion;    // major.minor.stable


        #endregion

        #region Memeber Variable Declarations

        // dynamic settings (persistant)

        private uint _serverStaticIP;
        /// <summary>
        /// Because 28200 is not the default for uint, a new Command always writes ServerPort. A
        /// Command deserialized from JSON without that key holds 0, not 28200, since field
        /// initializers are skipped.
        /// </summary>
        private uint _serverPort = 28200;
        private uint _deviceStaticIP;
        private uint _defaultGatewayIP;
        private uint _subNetMask;
        /// <summary>
        /// The same rule applies to every initialized setting here: 30, 3, 60, 15 and the others
        /// are written by new instances but are not restored when the key is missing on read.
        /// </summary>
        private byte _messageAckTimeout = 30;
        private byte _messageRetry = 3;
        /// <summary>
        /// The value 34635776 equals 2^15 + 2^20 + 2^25, that is 32768 + 1048576 + 33554432. Bit n
        /// stands for channel n, which gives channels 15, 20 and 25.
        /// </summary>
        private uint _channelMask = 34635776; // Mask for allowable ZigBee channels (15, 20, 25)
        /// <summary>
        /// The array is created eagerly, so it is non-null on a new Command and is written to the
        /// JSON even if no value is assigned.
        /// </summary>
        private byte[] _extendedPANID = new byte[8]; // Set the ZigBee Extended PANID desired
        private byte _statusReportInterval = 60;
        private byte _linkStatusInterval = 15;
        private ushort _reconnectShort = 10;
        private ushort _reconnectAttempts = 20;
        /// <summary>
        /// Written as 5 * 60, this evaluates to 300.
        /// </summary>
        private ushort _reconnectLong = 5 * 60;
        private ushort _reconnectDelta = 30;
        private byte _zigBeeKeyRotate = 5;
        /// <summary>
        /// The default option 0 is never written, so a missing TLSOption key reads back as option
        /// 0.
        /// </summary>
        private byte _tlsOption;                   // TLS Option (0), No TLS, (1) Anchor, (2) Server Authentication, (3) 2 Way
        /// <summary>
        /// Certificate and key material is carried as raw byte arrays. A null array is left out of
        /// the JSON, and a non-null one is written as part of the message.
        /// </summary>
        private byte[] _caCert;
        private byte[] _clientCert;
        private byte[] _clientKey;


        #endregion

        #region Command Properties


        /// <summary>
        /// Required member: Deserialize fails with a serialization error if the JSON lacks a
        /// "MessageID" key.
        /// </summary>
        [DataMember(Name = "MessageID", IsRequired = true)]
        public MessageID Message_ID
        {
            get { return _msgID; }
            set { _msgID = value; } 
        }

        /// <summary>
        /// Required, so the time is always written, even when it still holds default(DateTime).
        /// </summary>
        [DataMember(Name = "MessageTime", IsRequired = true)]
        public DateTime MessageTime
        { 
            get { return _messageTime;}
            set {_messageTime = value;}
        }

        /// <summary>
        /// Required sequence number, written and expected on every message, including a value of 0.
        /// </summary>
        [DataMember(Name = "MessageSequence", IsRequired = true)]
        public UInt32 MessageSequence
        { 
            get { return _messageSequence;}
            set {_messageSequence = value;}
        }

        [DataMember(Name = "MessageExpiry", IsRequired = true)]
        public UInt16 MessageExpiry
        { 
            get { return _messageExpiry;}
            set {_messageExpiry = value;}
        }

        [DataMember(Name = "GatewayID", IsRequired = true)]
        public UInt16 GatewayID
        { 
            get { return this._gatewayID; }
            set { this._gatewayID = value; } 
        }

        /// <summary>
        /// IsRequired only demands that the key is present. A null array is still written, as a
        /// JSON null, and reading such a null is accepted.
        /// </summary>
        [DataMember(Name = "GatewayUniqueID", IsRequired = true)]
        public byte[] GatewayUniqueID
        {
            get { return _gatewayUniqueID; }
            set { _gatewayUniqueID = value; } 
        }

        [DataMember(Name = "Priority", IsRequired = true)]
        public byte Priority
        { 
            get { return this._priority;}
            set { this._priority = value;} 
        }

        /// <summary>
        /// Not required, and it does not set EmitDefaultValue = false, so it is always written,
        /// even as 0. On read, a missing key simply leaves 0.
        /// </summary>
        [DataMember(Name = "TransactionID", IsRequired = false)]
        public UInt32 TransactionID
        {
            get { return _transactionID; }
            set { _transactionID = value; }
        }

	
        /// <summary>
        /// From here on, members use EmitDefaultValue = false. Each is written only when its value
        /// differs from the CLR default for its type (0, false, null or default(DateTime)), and a
        /// missing key reads back as that default.
        /// </summary>
        [DataMember(Name = "DeviceType", EmitDefaultValue = false)]
        public DeviceTypes DeviceType
        { 
            get { return _deviceType; }
            set { _deviceType = value; }
        }

        [DataMember(Name = "DeviceID", EmitDefaultValue = false)]
        public UInt32 DeviceID
        { 
            get { return _deviceID; }
            set { _deviceID = value; } 
        }

        [DataMember(Name = "NodeID", EmitDefaultValue = false)]
        public UInt16 NodeID
        { 
            get { return this._nodeID;}
            set { this._nodeID = value; } 
        }

        // This is in support for forwarding messages to the mcu

        [DataMember(Name = "ZigBeeMAC", EmitDefaultValue = false)]
        public byte[] ZigBeeMAC
        {
            get { return _zigBeeMAC; }
            set { _zigBeeMAC = value; }
        }

        [DataMember(Name = "ZigBeeNetworkControlType", EmitDefaultValue = false)]
        public ZigBeeControlTypes ZigBeeNetworkControlType
        {
            get { return _zigBeeNetworkControl; }
            set { _zigBeeNetworkControl = value; }
        }

        [DataMember(Name = "JoinOnDuration", EmitDefaultValue = false)]
        public byte JoinOnDuration
        {
            get { return _joinOnDuration; }
            set { _joinOnDuration = value; }
        }

        /// <summary>
        /// The property is private, yet DataContractJsonSerializer still reads and writes it
        /// because it carries DataMember.
        /// </summary>
        [DataMember(Name = "DeviceNodeID", EmitDefaultValue = false)]
        private UInt16 DeviceNodeID
        {
            get { return _deviceNodeID; }
            set { _deviceNodeID = value; }
        }

	// Channel selection or change

        [DataMember(Name = "ZigBeeChannel", EmitDefaultValue = false)]
        public byte ZigBeeChannel
        { 
            get { return _zigBeeChannel;}
            set { _zigBeeChannel = value;}
        }

	// Gateway Control and Configuration

        [DataMember(Name = "GatewayControlType", EmitDefaultValue = false)]
        public GatewayControlTypes GatewayControlType
        { 
            get { return _control; }
            set { _control = value; }
        }

        [DataMember(Name = "ResetToken", EmitDefaultValue = false)]
        public UInt32 ResetToken
        { 
            get { return _resetToken; }
            set { _resetToken = value; }
        }
	
        /// <summary>
        /// This is a private serialized property. Setting the gateway clock is possible only by
        /// deserializing JSON that carries the "SetGatewayClock" key.
        /// </summary>
        [DataMember(Name = "SetGatewayClock", EmitDefaultValue = false)]
        private UInt32 SetGatewayClock
        { 
            get { return _setGatewayClock; }
            set { _setGatewayClock = value; }
        }

        [DataMember(Name = "UTCOffset", EmitDefaultValue = false)]
        public UInt32 UTCOffset
        { 
            get { return _utcOffset; }
            set { _utcOffset = value; }
        }

        [DataMember(Name = "DSTYear", EmitDefaultValue = false)]
        public UInt16 DSTYear
        { 
            get { return _dstYear; }
            set { _dstYear = value; }
        }

        [DataMember(Name = "DSTStartTime", EmitDefaultValue = false)]
        private UInt32 DSTStartTime
        { 
            get { return _dstStartTime; }
            set { _dstStartTime = value; }
        }

        [DataMember(Name = "DSTEndTime", EmitDefaultValue = false)]
        private UInt32 DSTEndTime
        { 
            get { return _dstEndTime; }
            set { _dstEndTime = value; }
        }

        /// <summary>
        /// The CLR name TZone differs from the JSON key "TimeZone". Only the key matters on the
        /// wire.
        /// </summary>
        [DataMember(Name = "TimeZone", EmitDefaultValue = false)]
        private String TZone
        { 
            get { return _timeZone; }
            set { _timeZone = value; }
        }

        /// <summary>
        /// The JSON key here is "DTSOffset" while the property is DSTOffset. Changing either one
        /// independently breaks compatibility with existing JSON.
        /// </summary>
        [DataMember(Name = "DTSOffset", EmitDefaultValue = false)]
        private UInt16 DSTOffset
        { 
            get { return _dstOffset; }
            set { _dstOffset = value; }
        }

        [DataMember(Name = "GatewayType", EmitDefaultValue = false)]
        public GatewayType GatewayType
        { 
            get { return _gatewayType; }
            set { _gatewayType = value; }
        }

        [DataMember(Name = "GatewayFWFamilyID", EmitDefaultValue = false)]
        public UInt16 GatewayFWFamilyID
        {
            get { return _gatewayFWFamilyID; }
            set { _gatewayFWFamilyID = value; }
        }
        [DataMember(Name = "GatewayVersion", EmitDefaultValue = false)]
        public UInt16 GatewayVersion
        { 
            get { return _gatewayVersion; }
            set { _gatewayVersion = value; }
        }

        [DataMember(Name = "GatewayFirmwareID", EmitDefaultValue = false)]
        public UInt16 GatewayFirmwareID
        { 
            get { return _gatewayFirmwareID; }
            set { _gatewayFirmwareID = value; }
        }

        [DataMember(Name = "GatewayBuildDate", EmitDefaultValue = false)]
        public DateTime GatewayBuildDate
        { 
            get { return _gatewayBuildDate; }
            set { _gatewayBuildDate = value; }
        }

        [DataMember(Name = "GatewayBootVersion", EmitDefaultValue = false)]
        public UInt16 GatewayBootVersion
        { 
            get { return _gatewayBootVersion; }
            set { _gatewayBootVersion = value; }
        }

        [DataMember(Name = "GatewayBootID", EmitDefaultValue = false)]
        public UInt16 GatewayBootID
        { 
            get { return _gatewayBootID; }
            set { _gatewayBootID = value; }
        }
        [DataMember(Name = "RFFWFamilyID", EmitDefaultValue = false)]
        public UInt16 RFFWFamilyID
        {
            get { return _rfFWFamilyID; }
            set { _rfFWFamilyID = value; }
        }

        [DataMember(Name = "RFFirmwareVersion", EmitDefaultValue = false)]
        public UInt16 RFFirmwareVersion
        { 
            get { return _rfFirmwareVersion; }
            set { _rfFirmwareVersion = value; }
        }

        [DataMember(Name = "RFFirmwareID", EmitDefaultValue = false)]
        public UInt16 RFFirmwareID
        { 
            get { return _rfFirmwareID; }
            set { _rfFirmwareID = value; }
        }

        /// <summary>
        /// Only a value of 1 (static) appears in the JSON. A value of 0 (DHCP) is omitted, and a
        /// reader treats the missing key as 0.
        /// </summary>
        [DataMember(Name = "NetConfig", EmitDefaultValue = false)]
        public byte NetConfig
        { 
            get { return _netConfig; }
            set { _netConfig = value; }
        }

        [DataMember(Name = "ServerIP", EmitDefaultValue = false)]
        public UInt32 ServerIP
        { 
            get { return _serverIP; }
            set { _serverIP = value; }
        }

        [DataMember(Name = "DeviceIP", EmitDefaultValue = false)]
        public UInt32 DeviceIP
        { 
            get { return _deviceIP;}
            set { _deviceIP = value; }
        }

        [DataMember(Name = "NetworkGatewayIP", EmitDefaultValue = false)]
        public UInt32 NetworkGatewayIP
        { 
            get { return _networkGatewayIP;}
            set { _networkGatewayIP = value; }
        }

        [DataMember(Name = "DeviceNetMask", EmitDefaultValue = false)]
        public UInt32 DeviceNetMask
        { 
            get { return _deviceNetMask; }
            set { _deviceNetMask = value; }
        }

        [DataMember(Name = "ServerName", EmitDefaultValue = false)]
        public string ServerName
        { 
            get { return _serverName; }
            set { _serverName = value; }
        }

        [DataMember(Name = "LocalDNSIP", EmitDefaultValue = false)]
        public UInt32 LocalDNSIP
        { 
            get { return _localDNSIP; }
            set { _localDNSIP = value; }
        }

        [DataMember(Name = "ControllerType", EmitDefaultValue = false)]
        public byte ControllerType
        { 
            get { return _controllerType; }
            set { _controllerType = value; }
        }

        [DataMember(Name = "ZigBeeNodeID", EmitDefaultValue = false)]
        public UInt16 ZigBeeNodeID
        { 
            get { return _zigBeeNodeID;  }
            set { _zigBeeNodeID = value; }
        }

        [DataMember(Name = "UpTime", EmitDefaultValue = false)]
        public uint UpTime
        { 
            get { return _upTime;}
            set { _upTime = value; }
        }

        [DataMember(Name = "LockCount", EmitDefaultValue = false)]
        public byte LockCount
        { 
            get { return _lockCount; }
            set { _lockCount = value; }
        }

        [DataMember(Name = "RouterCount", EmitDefaultValue = false)]
        public byte RouterCount
        { 
            get { return _routerCount; }
            set { _routerCount = value; }
        }

        [DataMember(Name = "ZigBeePANID", EmitDefaultValue = false)]
        public UInt16 ZigBeePANID
        { 
            get { return _zigBeePANID;  }
            set { _zigBeePANID = value; }
        }

        [DataMember(Name = "ZigBeeXPANID", EmitDefaultValue = false)]
        public byte[] ZigBeeXPANID
        { 
            get { return _zigBeeXPANID; }
            set { _zigBeeXPANID = value; }
        }

        /// <summary>
        /// Only true is ever written. A JSON message that omits the key turns permit join off after
        /// deserialization.
        /// </summary>
        [DataMember(Name = "PermitJoinOn", EmitDefaultValue = false)]
        public Boolean PermitJoinOn
        {
            get { return _permitJoinOn; }
            set { _permitJoinOn = value; }
        }

        [DataMember(Name = "DownloadReady", EmitDefaultValue = false)]
        public bool DownloadReady
        {
            get { return _downloadReady; }
            set { _downloadReady = value; }
        }

	// Lock Functions

        [DataMember(Name = "LockControlType", EmitDefaultValue = false)]
        public LockControlTypes LockControlType
        { 
            get { return _lockControlType;}
            set { _lockControlType = value; }
        }

        [DataMember(Name = "ZACStatus", EmitDefaultValue = false)]
        public Boolean ZACStatus
        { 
            get { return _ZACStatus;}
            set { _ZACStatus = value; }
        }

        [DataMember(Name = "RequestAudit", EmitDefaultValue = false)]
        public ushort RequestAudit
        { 
            get { return _requestAudit;}
            set { _requestAudit = value; }
        }

        [DataMember(Name = "LockTransId", EmitDefaultValue = false)]
        public UInt32 LockTransId
        { 
            get { return _lockTransId;}
            set { _lockTransId = value; }
        }

        [DataMember(Name = "LockID", EmitDefaultValue = false)]
        public UInt16 LockID
        { 
            get { return _lockID;}
            set { _lockID = value; }
        }

        [DataMember(Name = "AuditControl", EmitDefaultValue = false)]
        public byte AuditControl
        { 
            get { return _auditControl; }
            set { _auditControl = value; }
        }

        [DataMember(Name = "RestartSeq", EmitDefaultValue = false)]
        public ushort RestartSeq
        { 
            get { return _restartSeq;}
            set { _restartSeq = value; }
        }



        /// <summary>
        /// The getter hands out the stored array itself, so changing its elements changes this
        /// command.
        /// </summary>
        [DataMember(Name = "DoorList", EmitDefaultValue = false)]
        public uint[] DoorList
		{
			get { return _doorList; }
			set { _doorList = value; }
		}
		
        [DataMember(Name = "LockRequestType", EmitDefaultValue = false)]
        public LockRequestTypes LockRequestType
        { 
            get { return _lockRequestType;}
            set { _lockRequestType = value; }
        }

        [DataMember(Name = "LockEvent", EmitDefaultValue = false)]
        public byte[] LockEvent
        { 
            get { return _lockEvent;}
            set { _lockEvent = value; }
        }
        [DataMember(Name = "LockErrorStatus", EmitDefaultValue = false)]
        public byte LockErrorStatus
        { 
            get { return _lockErrorStatus;  }
            set { _lockErrorStatus = value; }
        }
        [DataMember(Name = "BatteryLevel", EmitDefaultValue = false)]
        public UInt16 BatteryLevel
        { 
            get { return _batteryLevel;}
            set { _batteryLevel = value; }
        }
        [DataMember(Name = "BatteryState", EmitDefaultValue = false)]
        public byte BatteryState
        { 
            get { return _batteryState;}
            set { _batteryState = value; }
        }
        [DataMember(Name = "LockHWFlags", EmitDefaultValue = false)]
        public byte LockHWFlags
        {
			get { return _lockHWFlags; }
			set { _lockHWFlags = value; }
		}
            
        [DataMember(Name = "LockFunction", EmitDefaultValue = false)]
        public byte LockFunction
        { 
            get { return _lockFunction; }
            set { _lockFunction = value; }
        }

        [DataMember(Name = "Odometer", EmitDefaultValue = false)]
        public uint Odometer
        {
            get { return _odometer; }
            set { _odometer = value; }
        }

        [DataMember(Name = "LastKeypress", EmitDefaultValue = false)]
        public byte LastKeypress
        {
            get { return _lastKeypress; }
            set { _lastKeypress = value; }
        }
        [DataMember(Name = "Openings", EmitDefaultValue = false)]
        public uint Openings
        { 
            get { return _openings; }
            set { _openings = value; }
        }
        [DataMember(Name = "LockState", EmitDefaultValue = false)]
        public ushort LockState
        { 
            get { return _lockState; }
            set { _lockState = value; }
        }

        [DataMember(Name = "LockModel", EmitDefaultValue = false)]
        public byte[] LockModel
        { 
            get { return _lockModel;  }
            set { _lockModel = value; }
        }

        [DataMember(Name = "CurrentTime", EmitDefaultValue = false)]
        public DateTime CurrentTime
        { 
            get { return _currentTime;  }
            set { _currentTime = value; }
        }

        [DataMember(Name = "AuditRecSeq", EmitDefaultValue = false)]
        public ushort AuditRecSeq
        { 
            get { return _auditRecSeq;  }
            set { _auditRecSeq = value; }
        }

        [DataMember(Name = "AuditData", EmitDefaultValue = false)]
        public byte[] AuditData
        { 
            get { return _auditData; }
            set { _auditData = value; }
        }

        [DataMember(Name = "AuditCRC32", EmitDefaultValue = false)]
        public UInt32 AuditCRC32
        { 
            get { return _auditCRC32; }
            set { _auditCRC32 = value; }
        }

        [DataMember(Name = "AuditCount", EmitDefaultValue = false)]
        public UInt32 AuditCount
        { 
            get { return _auditCount;  }
            set { _auditCount = value; }
        }

        /// <summary>
        /// This is serialized as a nested object under the key "Audit", and it is omitted when
        /// null.
        /// </summary>
        [DataMember(Name = "Audit", EmitDefaultValue = false)]
        public Audit Audit
        { 
            get { return _audit;  }
            set { _audit = value; }
        }

        [DataMember(Name = "LockInternalID", EmitDefaultValue = false)]
        public ushort LockInternalID
        { 
            get { return _lockInternalID;  }
            set { _lockInternalID = value; }
        }

        /// <summary>
        /// New instances write "" here, while deserialized ones missing the key return null, so
        /// callers should handle both.
        /// </summary>
        [DataMember(Name = "ProductString", EmitDefaultValue = false)]
        public string ProductString
        { 
            get { return _productString; }
            set { _productString = value; }
        }

        [DataMember(Name = "LockFWVersion", EmitDefaultValue = false)]
        public UInt32 LockFWVersion
        { 
            get { return _lockFWVersion; }
            set { _lockFWVersion = value; }
        }

        [DataMember(Name = "AVRVersion", EmitDefaultValue = false)]
        public UInt16 AVRVersion
        { 
            get { return _avrVersion; }
            set { _avrVersion = value; }
        }

        [DataMember(Name = "AVRBootVersion", EmitDefaultValue = false)]
        public UInt16 AVRBootVersion
        { 
            get { return _avrBootVersion; }
            set { _avrBootVersion = value; }
        }

        [DataMember(Name = "EmberVersion", EmitDefaultValue = false)]
        public UInt16 EmberVersion
        { 
            get { return _emberVersion; }
            set { _emberVersion = value; }
        }

        [DataMember(Name = "LockBootVersion", EmitDefaultValue = false)]
        public UInt16 LockBootVersion
        { 
            get { return _lockBootVersion; }
            set { _lockBootVersion = value; }
        }

        [DataMember(Name = "ConfigTimeStamp", EmitDefaultValue = false)]
        public DateTime ConfigTimeStamp
        { 
            get { return _configTimeStamp; }
            set { _configTimeStamp = value; }
        }

        [DataMember(Name = "LockZACID", EmitDefaultValue = false)]
        public UInt32 LockZACID
        { 
            get { return _lockZACID; }
            set { _lockZACID = value; }
        }

        [DataMember(Name = "LockMainProductID", EmitDefaultValue = false)]
        public UInt16 LockMainProductID
        { 
            get { return _lockMainProductID; }
            set { _lockMainProductID = value; }
        }

        [DataMember(Name = "LockBootProductID", EmitDefaultValue = false)]
        public UInt16 LockBootProductID
        { 
            get { return _lockBootProductID; }
            set { _lockBootProductID = value; }
        }

        [DataMember(Name = "FirmwareUpdateAction", EmitDefaultValue = false)]
        public FirmwareUpdateActionTypes FirmwareUpdateAction
        { 
            get { return _firmwareUpdateAction;}
            set { _firmwareUpdateAction = value;}
        }

        [DataMember(Name = "FirmwareData", EmitDefaultValue = false)]
        public byte[] FirmwareData
        { 
            get { return _firmwareData;}
            set { _firmwareData = value; }
        }

        /// <summary>
        /// The property name differs from its backing field _lockSettings. The JSON key
        /// "LockInformation" follows the DataMember name.
        /// </summary>
        [DataMember(Name = "LockInformation", EmitDefaultValue = false)]
        public LockSettings LockInformation
        { 
            get { return _lockSettings; }
            set { _lockSettings = value; }
        }
        [DataMember(Name = "EventLog", EmitDefaultValue = false)]
        public string EventLog
        { 
            get { return this._eventLog;}
            set { this._eventLog = value; }
        }

        // Topology Info  Infomation returned topology command 
        [DataMember(Name = "TopologyInfoList", EmitDefaultValue = false)]
        public List<TopologyInfo> TopologyInfoList
        { 
            // The list is returned by reference, so adding to it changes the command that will be
            // serialized.
            get { return _topologyInfoList; }
            set { _topologyInfoList = value;} 
        }

        [DataMember(Name = "RSSI", EmitDefaultValue = false)]
        public byte[] RSSI
        { 
            get { return _rssi; }
            set {_rssi = value; }
        }

        [DataMember(Name = "PercentDone", EmitDefaultValue = false)]
        public byte PercentDone
        { 
            get { return _percentDone;  }
            set { _percentDone = value; }
        }

        /// <summary>
        /// A null list is omitted. An empty list is written as an empty JSON array.
        /// </summary>
        [DataMember(Name = "FirmwareStoreInfoList", EmitDefaultValue = false)]
        public List<FirmwareStoreInfo> FirmwareStoreInfoList
        { 
            get { return _firmwareStoreInfoList;  }
            set { _firmwareStoreInfoList = value; }
        }

        [DataMember(Name = "TransactionStatus", EmitDefaultValue = false)]
        public TransactionStatusTypes TransactionStatus
        { 
            get { return _transactionStatus;}
            set { _transactionStatus = value; }
        }

        [DataMember(Name = "ErrorCode", EmitDefaultValue = false)]
        public ErrorCodes ErrorCode
        { 
            get { return _errorCode;}
            set { _errorCode = value; }
        }

        [DataMember(Name = "ZigBeeMessage", EmitDefaultValue = false)]
        public Byte[] ZigBeeMessage
        { 
            get { return _zigbeeMessage; }
            set { _zigbeeMessage = value;}
        }
        [DataMember(Name = "InternalDeviceID", EmitDefaultValue = false)]
        public UInt16 InternalDeviceID
        { 
            get { return _internalDeviceID;  }
            set { _internalDeviceID = value; }
        }

        [DataMember(Name = "DeviceFirmwareFamilyID", EmitDefaultValue = false)]
        public UInt16 DeviceFirmwareFamilyID
        { 
            get { return _deviceFirmwareFamilyID; }
            set { _deviceFirmwareFamilyID = value; }
        }

        [DataMember(Name = "DeviceFirmwareProductID", EmitDefaultValue = false)]
        public UInt16 DeviceFirmwareProductID
        { 
            get { return _deviceFirmwareProductID; }
            set { _deviceFirmwareProductID = value; }
        }

        [DataMember(Name = "DeviceFirmwareVersion", EmitDefaultValue = false)]
        public byte[] DeviceFirmwareVersion
        { 
            get { return _deviceFirmwareVersion; }
            set { _deviceFirmwareVersion = value; }
        }


        [DataMember(Name = "ServerStaticIP", EmitDefaultValue = false)]
        public uint ServerStaticIP
        {
            get { return _serverStaticIP; }
            set { _serverStaticIP = value; }
        }

        /// <summary>
        /// This reads 28200 only for commands built with new. Deserialized commands that lack the
        /// key report 0.
        /// </summary>
        [DataMember(Name = "ServerPort", EmitDefaultValue = false)]
        public uint ServerPort
        {
            get { return _serverPort; }
            set { _serverPort = value; }
        }

        [DataMember(Name = "DeviceStaticIP", EmitDefaultValue = false)]
        public uint DeviceStaticIP
        {
            get { return _deviceStaticIP; }
            set { _deviceStaticIP = value; }
        }

        [DataMember(Name = "DefaultGatewayIP", EmitDefaultValue = false)]
        public uint DefaultGatewayIP
        {
            get { return _defaultGatewayIP; }
            set { _defaultGatewayIP = value; }
        }

        [DataMember(Name = "SubNetMask", EmitDefaultValue = false)]
        public uint SubNetMask
        {
            get { return _subNetMask; }
            set { _subNetMask = value; }
        }


        [DataMember(Name = "MessageAckTimeout", EmitDefaultValue = false)]
        public byte MessageAckTimeout
        {
            get { return _messageAckTimeout; }
            set { _messageAckTimeout = value; }
        }

        [DataMember(Name = "MessageRetry", EmitDefaultValue = false)]
        public byte MessageRetry
        {
            get { return _messageRetry; }
            set { _messageRetry = value; }
        }

        /// <summary>
        /// The bitmask has one bit per channel. With the initial value, bits 15, 20 and 25 are set.
        /// </summary>
        [DataMember(Name = "ChannelMask", EmitDefaultValue = false)]
        public uint ChannelMask
        {
            get { return _channelMask; }
            set { _channelMask = value; }
        }

        /// <summary>
        /// The getter returns the shared array, so writing into it changes this command's extended
        /// PAN ID.
        /// </summary>
        [DataMember(Name = "ExtendedPANID", EmitDefaultValue = false)]
        public byte[] ExtendedPANID
        {
            get { return _extendedPANID; }
            set { _extendedPANID = value; }
        }

        [DataMember(Name = "StatusReportInterval", EmitDefaultValue = false)]
        public byte StatusReportInterval
        {
            get { return _statusReportInterval; }
            set { _statusReportInterval = value; }
        }

        [DataMember(Name = "LinkStatusInterval", EmitDefaultValue = false)]
        public byte LinkStatusInterval
        {
            get { return _linkStatusInterval; }
            set { _linkStatusInterval = value; }
        }

        [DataMember(Name = "ReconnectShort", EmitDefaultValue = false)]
        public UInt16 ReconnectShort
        {
            get { return _reconnectShort; }
            set { _reconnectShort = value; }
        }

        [DataMember(Name = "ReconnectAttempts", EmitDefaultValue = false)]
        public UInt16 ReconnectAttempts
        {
            get { return _reconnectAttempts; }
            set { _reconnectAttempts = value; }
        }

        [DataMember(Name = "ReconnectLong", EmitDefaultValue = false)]
        public UInt16 ReconnectLong
        {
            get { return _reconnectLong; }
            set { _reconnectLong = value; }
        }

        [DataMember(Name = "ReconnectDelta", EmitDefaultValue = false)]
        public UInt16 ReconnectDelta
        {
            get { return _reconnectDelta; }
            set { _reconnectDelta = value; }
        }

        [DataMember(Name = "ZigBeeKeyRotate", EmitDefaultValue = false)]
        public byte ZigBeeKeyRotate
        {
            get { return _zigBeeKeyRotate; }
            set { _zigBeeKeyRotate = value; }
        }

        /// <summary>
        /// Options 1 to 3 are written. Option 0 (no TLS) never appears in the JSON.
        /// </summary>
        [DataMember(Name = "TLSOption", EmitDefaultValue = false)]
        public byte TLSOption
        {
            get { return _tlsOption; }
            set { _tlsOption = value; }
        }

        [DataMember(Name = "CACert", EmitDefaultValue = false)]
        public byte[] CACert
        {
            get { return _caCert; }
            set { _caCert = value; }
        }

        [DataMember(Name = "ClientCert", EmitDefaultValue = false)]
        public byte[] ClientCert
        {
            get { return _clientCert; }
            set { _clientCert = value; }
        }

        [DataMember(Name = "ClientKey", EmitDefaultValue = false)]
        public byte[] ClientKey
        {
            get { return _clientKey; }
            set { _clientKey = value; }
        }

        #endregion





        /// <summary>
        /// The serializer is built for the runtime type of this instance. The method writes the
        /// JSON into memory and decodes the bytes as UTF-8.
        /// </summary>
        public string Serialize()
        {
            // The empty string is what a failed serialization returns, so callers must check for
            // it rather than expect an exception.
            string jsonString = String.Empty;
            try
            {
                // Create a stream to serialize the object to.
                using (MemoryStream ms = new MemoryStream())
                {

                    // Serialize the object to the stream.
                    DataContractJsonSerializer ser = new DataContractJsonSerializer(this.GetType());
                    // WriteObject emits every required member plus each optional member whose
                    // value is not its type default.
                    ser.WriteObject(ms, this);
                    // ToArray copies all bytes written so far, whatever the stream's current
                    // position.
                    byte[] json = ms.ToArray();
                    // The serializer writes UTF-8 by default, so decoding with the same encoding
                    // reproduces the JSON text exactly.
                    jsonString = Encoding.UTF8.GetString(json);
                }
            }
            catch (Exception ex)
            {
                // The error is only written to the console. Control falls through and returns the
                // empty string.
                Console.WriteLine(ex.ToString());
            }

            return jsonString;
        }

        /// <summary>
        /// This rebuilds a Command from JSON text. Unlike Serialize, it throws on bad input instead
        /// of returning a sentinel.
        /// </summary>
        public static Command Deserialize(string jsonString)
        {
            Command cmd = null;
            try
            {
                // The buffer is sized to the exact UTF-8 length. A null jsonString throws here,
                // and the catch below logs it and throws it again.
                byte[] byteArray = new byte[Encoding.UTF8.GetByteCount(jsonString)];
                // It encodes all jsonString.Length characters into the buffer from offset 0,
                // filling it exactly.
                Encoding.UTF8.GetBytes(jsonString, 0, jsonString.Length, byteArray, 0);

                using (MemoryStream ms = new MemoryStream(byteArray))
                {
                    // The target type is fixed to Command. JSON written from a derived type is
                    // read as a plain Command, and keys this contract does not know are ignored.
                    DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(Command));
                    // A missing required key or malformed JSON raises a serialization error here.
                    // The new object is created without running field initializers, so absent
                    // optional keys leave zero, false or null.
                    cmd = (Command)ser.ReadObject(ms);
                }

            }
            catch (Exception ex)
            {
                // The exception is logged to the console before being thrown again, so callers
                // still see the failure.
                Console.WriteLine(ex.ToString());
                throw ex;
            }
            // It is reached only when ReadObject succeeds.
            return cmd;
        }
    }
}
