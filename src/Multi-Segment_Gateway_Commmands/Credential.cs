/*
 * Holds one credential record as a data contract: an identifier, a HEX string, a user type, a PIN,
 * a validity window, two flags and a list of access schedule strings. Every member is serialized
 * under its own name and written out even when it holds its default, and LockSettings.Credentials
 * collects these records.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Multi_Segment_Gateway_Commmands
{
    /// <summary>
    /// The properties only store and return their field, so nothing checks that ValidFrom comes
    /// before ValidTo or limits how many digits the PIN has.
    /// </summary>
    [DataContract(Name = "Credential")]
    public class Credential
    {
        private UInt64 _ID;
        private string _hex;
        private UserTypes _type;
        private UInt32 _pin;
        private DateTime _validFrom;
        private DateTime _validTo;
        private bool _p3;
        private bool _lockdownAccess;
        /// <summary>
        /// No default list is created, so AccessSchedules stays null until a caller assigns one,
        /// unlike the lazily filled collections of LockSettings.
        /// </summary>
        private List<string> _accessSchedules;

        [DataMember(Name = "ID")]
        public UInt64 ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }

        [DataMember(Name = "HEX")]
        public string HEX
        {
            get { return this._hex; }
            set { this._hex = value; }
        }

        [DataMember(Name = "UserType")]
        public UserTypes UserType
        {
            get { return this._type; }
            set { this._type = value; }
        }

        [DataMember(Name = "PIN")]
        public UInt32 PIN
        {
            get { return this._pin; }
            set { this._pin = value; }
        }

        [DataMember(Name = "ValidFrom")]
        public DateTime ValidFrom
        {
            get { return this._validFrom; }
            set { this._validFrom = value; }
        }

        [DataMember(Name = "ValidTo")]
        public DateTime ValidTo
        {
            get { return this._validTo; }
            set { this._validTo = value; }
        }

        [DataMember(Name = "P3")]
        public bool P3
        {
            get { return this._p3; }
            set { this._p3 = value; }
        }

        [DataMember(Name = "LockdownAccess")]
        public bool LockdownAccess
        {
            get { return this._lockdownAccess; }
            set { this._lockdownAccess = value; }
        }

        [DataMember(Name = "AccessSchedules")]
        public List<string> AccessSchedules
        {
            get { return this._accessSchedules; }
            set { this._accessSchedules = value; }
        }
    }
}
