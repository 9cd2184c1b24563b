/*
 * Holds a holiday as a start and end DateTime pair for LockSettings.Holidays; the setters store
 * values as given, so neither their order nor their time of day is checked.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Multi_Segment_Gateway_Commmands
{
    [DataContract(Name = "Holiday")]
    public class Holiday
    {
        private DateTime _startDate;
        private DateTime _endDate;

        [DataMember(Name = "StartDate")]
        public DateTime StartDate
        {
            get { return this._startDate; }
            set { this._startDate = value; }
        }

        [DataMember(Name = "EndDate")]
        public DateTime EndDate
        {
            get { return this._endDate; }
            set { this._endDate = value; }
        }
    }
}
