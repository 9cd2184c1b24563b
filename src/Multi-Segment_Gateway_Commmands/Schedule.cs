/*
 * Describes one access schedule as a data contract: a number, seven independent day flags, start
 * and end values in total minutes, and passage and schedule mode enums. Instances are held in
 * LockSettings.Schedules. No member omits its default, so false days and zero minutes are all
 * written out.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Multi_Segment_Gateway_Commmands
{
    [DataContract(Name = "Schedule")]
    public class Schedule
    {
        /// <summary>
        /// Number is stored as given; nothing here keeps it unique within a LockSettings.Schedules
        /// collection.
        /// </summary>
        private Int32 _number;
        /// <summary>
        /// Each day has its own flag, so any set of days can be chosen, including none; Monday
        /// through Friday, for example, means five true flags with Sunday and Saturday left false.
        /// </summary>
        private Boolean _sunday;
        private Boolean _monday;
        private Boolean _tuesday;
        private Boolean _wednesday;
        private Boolean _thursday;
        private Boolean _friday;
        private Boolean _saturday;
        /// <summary>
        /// Both minute values accept any Int32, negative ones included, since the setters do no
        /// range check, and nothing requires the start to come before the end.
        /// </summary>
        private Int32 _startTotalMinutes;
        private Int32 _endTotalMinutes;
        /// <summary>
        /// The two mode enums are set independently of each other and of the day flags.
        /// </summary>
        private PassageModes _passageMode;
        private ScheduleModes _scheduleMode;

        [DataMember(Name = "Number")]
        public Int32 Number
        {
            get { return this._number; }
            set { this._number = value; }
        }

        [DataMember(Name = "Sunday")]
        public Boolean Sunday
        {
            get { return this._sunday; }
            set { this._sunday = value; }
        }

        [DataMember(Name = "Monday")]
        public Boolean Monday
        {
            get { return this._monday; }
            set { this._monday = value; }
        }

        [DataMember(Name = "Tuesday")]
        public Boolean Tuesday
        {
            get { return this._tuesday; }
            set { this._tuesday = value; }
        }

        [DataMember(Name = "Wednesday")]
        public Boolean Wednesday
        {
            get { return this._wednesday; }
            set { this._wednesday = value; }
        }

        [DataMember(Name = "Thursday")]
        public Boolean Thursday
        {
            get { return this._thursday; }
            set { this._thursday = value; }
        }

        [DataMember(Name = "Friday")]
        public Boolean Friday
        {
            get { return this._friday; }
            set { this._friday = value; }
        }

        [DataMember(Name = "Saturday")]
        public Boolean Saturday
        {
            get { return this._saturday; }
            set { this._saturday = value; }
        }

        [DataMember(Name = "StartTotalMinutes")]
        public Int32 StartTotalMinutes
        {
            get { return this._startTotalMinutes; }
            set { this._startTotalMinutes = value; }
        }

        [DataMember(Name = "EndTotalMinutes")]
        public Int32 EndTotalMinutes
        {
            get { return this._endTotalMinutes; }
            set { this._endTotalMinutes = value; }
        }

        [DataMember(Name = "PassageMode")]
        public PassageModes PassageMode
        {
            get { return this._passageMode; }
            set { this._passageMode = value; }
        }

        [DataMember(Name = "ScheduleMode")]
        public ScheduleModes ScheduleMode
        {
            get { return this._scheduleMode; }
            set { this._scheduleMode = value; }
        }
    }
}
