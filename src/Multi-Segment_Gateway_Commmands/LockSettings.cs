/*
 * Holds a lock's full configuration as a data contract: type, customer key, door and device
 * identity, function and mode enums, several integer timings and counts, and collections of
 * schedules, holidays and credentials. The three collection getters create an empty collection on
 * first read, so callers can add items without checking for null. CreateKey builds a 16-byte key
 * from a fixed internal code and CustomerKey, each written as eight ASCII decimal digits. The
 * setters store values without checking them.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Multi_Segment_Gateway_Commmands
{
    [DataContract(Name = "LockSettings")]
    public class LockSettings
    {
        private LockTypes _lockType;
        private Int32 _customerKey;
        /// <summary>
        /// A const is neither an instance field nor a DataMember, so it never appears in JSON; only
        /// CreateKey reads it.
        /// </summary>
        private const Int32 InternalCode = 46805308;
        private string _doorGroupName;
        private Int32 _deviceID;
        private Int32 _doorNumber;
        private string _doorName;
        private FunctionTypes _functionType;
        private Present3Modes _p3Mode;
        private Int32 _unlockTime;
        private Int32 _tamperCount;
        private Int32 _buzzerVolume;
        private Int32 _shuntTimer;
        private Int32 _manualPassageDuration;
        private Int32 _doorHeldOpenTime;
        /// <summary>
        /// These collections start null; the lazy getters below replace null with an empty
        /// collection.
        /// </summary>
        private ObservableCollection<Schedule> _schedules;
        private ObservableCollection<Holiday> _holidays;
        private ObservableCollection<Credential> _credentials;

        [DataMember(Name = "LockType")]
        public LockTypes LockType
        {
            get { return this._lockType; }
            set { this._lockType = value; }
        }

        [DataMember(Name = "CustomerKey")]
        public Int32 CustomerKey
        {
            get { return this._customerKey; }
            set { this._customerKey = value; }
        }

        [DataMember(Name = "DoorGroupName")]
        public string DoorGroupName
        {
            get { return this._doorGroupName; }
            set { this._doorGroupName = value; }
        }

        [DataMember(Name = "DeviceID")]
        public Int32 DeviceID
        {
            get { return this._deviceID; }
            set { this._deviceID = value; }
        }

        [DataMember(Name = "DoorNumber")]
        public Int32 DoorNumber
        {
            get { return this._doorNumber; }
            set { this._doorNumber = value; }
        }

        [DataMember(Name = "DoorName")]
        public string DoorName
        {
            get { return this._doorName; }
            set { this._doorName = value; }
        }

        [DataMember(Name = "FunctionType")]
        public FunctionTypes FunctionType
        {
            get { return this._functionType; }
            set { this._functionType = value; }
        }

        [DataMember(Name = "P3Mode")]
        public Present3Modes P3Mode
        {
            get { return this._p3Mode; }
            set { this._p3Mode = value; }
        }

        [DataMember(Name = "UnlockTime")]
        public Int32 UnlockTime
        {
            get { return this._unlockTime; }
            set { this._unlockTime = value; }
        }

        [DataMember(Name = "TamperCount")]
        public Int32 TamperCount
        {
            get { return this._tamperCount; }
            set { this._tamperCount = value; }
        }

        [DataMember(Name = "BuzzerVolume")]
        public Int32 BuzzerVolume
        {
            get { return this._buzzerVolume; }
            set { this._buzzerVolume = value; }
        }

        [DataMember(Name = "ShuntTimer")]
        public Int32 ShuntTimer
        {
            get { return this._shuntTimer; }
            set { this._shuntTimer = value; }
        }

        [DataMember(Name = "ManualPassageDuration")]
        public Int32 ManualPassageDuration
        {
            get { return this._manualPassageDuration; }
            set { this._manualPassageDuration = value; }
        }

        [DataMember(Name = "DoorHeldOpenTime")]
        public Int32 DoorHeldOpenTime
        {
            get { return this._doorHeldOpenTime; }
            set { this._doorHeldOpenTime = value; }
        }

        [DataMember(Name = "Schedules")]
        public ObservableCollection<Schedule> Schedules
        {
            get {
                // Creating the collection on first read means Schedules never returns null;
                // assigning null through the setter only makes the next read create a new, empty
                // collection.
                if (this._schedules == null)
                {
                    this._schedules = new ObservableCollection<Schedule>();
                } 
                return this._schedules; 
            }
            set { this._schedules = value; }
        }

        [DataMember(Name = "Holidays")]
        public ObservableCollection<Holiday> Holidays
        {
            get
            {
                // Same lazy pattern as Schedules: a read never yields null.
                if (this._holidays == null)
                {
                    this._holidays = new ObservableCollection<Holiday>();
                } 
                return this._holidays;
            }
            set { this._holidays = value; }
        }

        [DataMember(Name = "Credentials")]
        public ObservableCollection<Credential> Credentials
        {
            get {
                // Same lazy pattern again, for the credential list.
                if (this._credentials == null)
                {
                    this._credentials = new ObservableCollection<Credential>();
                } 
                return this._credentials; 
            }
            set { this._credentials = value; }
        }

        /// <summary>
        /// Returns a new array on each call: bytes 0 to 7 are the last eight decimal digits of
        /// InternalCode and bytes 8 to 15 those of CustomerKey, each stored as its ASCII character
        /// code (48 to 57), most significant digit first.
        /// </summary>
        public Byte[] CreateKey()
        {
            // Generate '16' byte array
            byte[] key = new byte[16];

            // Add internal code digits first, then customer key digits
            for (var ii = 0; ii <= 7; ii++)
            {
                // The divisor 10^(7-ii) picks the digit at that place: ii = 0 uses 10,000,000 for
                // the leftmost of eight digits, and ii = 7 uses 1 for the units digit. Math.Pow
                // returns a double, which Convert.ToInt32 turns back into the exact power.
                var conExp = Convert.ToInt32(Math.Pow(10, 7 - ii));
                // Convert.ToString turns the digit into text such as "5"; taking its first char
                // and converting it gives the character code, so digit 5 becomes byte 53, not 5.
                key[ii] = Convert.ToByte(Convert.ToString(InternalCode / conExp % 10)[0]);
            }
            // Example: CustomerKey 1234 gives the digits 0,0,0,0,1,2,3,4, stored as
            // 48,48,48,48,49,50,51,52; unused leading places are filled with zeros, and any digits
            // above the eighth are dropped.
            for (var jj = 8; jj <= 15; jj++)
            {
                var conExp = Convert.ToInt32(Math.Pow(10, 15 - jj));
                // For a negative CustomerKey the remainder is negative, so its text starts with
                // '-' and every nonzero place becomes byte 45; for -1234 the last four bytes are
                // all 45.
                key[jj] = Convert.ToByte(Convert.ToString(CustomerKey / conExp % 10)[0]);
            }
            return key;  
        }
    }
}
