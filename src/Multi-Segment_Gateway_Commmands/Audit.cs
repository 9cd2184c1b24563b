/*
 * Holds one audit event (type, PIN, timestamp, invalid card) as a data contract; the serializer
 * writes the fields under the names given in their attributes.
 */
using System;
using System.Runtime.Serialization;

namespace Multi_Segment_Gateway_Commmands
{
	[DataContract(Name = "Audit")]
	public class Audit
	{
		private AuditTypes _type;
		private uint _pin;
		private DateTime _timeStamp;
		private string _invalidCard;

		[DataMember(Name = "AuditType")]
		public AuditTypes AuditType
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// A PIN of 0 is left out of the output, so a zero PIN reads the same as a missing one.
		/// </summary>
		[DataMember(Name = "PIN", EmitDefaultValue = false)]
		public uint PIN
		{
			get { return _pin; }
			set { _pin = value; }
		}

		[DataMember(Name = "TimeStamp")]
		public DateTime TimeStamp
		{
			get { return _timeStamp; }
			set { _timeStamp = value; }
		}

		/// <summary>
		/// A null value is not written at all.
		/// </summary>
		[DataMember(Name = "InvalidCard", EmitDefaultValue = false)]
		public string InvalidCard
		{
			get { return _invalidCard; }
			set { _invalidCard = value; }
		}
	}
}
