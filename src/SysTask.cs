/*
 * Holds one scheduled job record of the SysTask table, keyed by ID. Its columns describe a job and
 * its trigger, a cron expression, a start and end date, and repeat options for weekly, monthly and
 * within-the-day intervals, plus who added it and when. Every field is a string or a nullable
 * value, so a fresh instance has all columns null. The class only stores values and neither checks
 * nor combines them.
 */
using System;
using lite;

namespace BRARORIA.DBModule
{
    [Serializable]
    [Table("SysTask", "ID")]
    [lite.Table(Name = "SysTask")]
    public class SysTask : BaseEntity
    {
        #region Model
        /// <summary>
        /// ID is a nullable Guid and the only property marked lite.PK, so a new task has no key
        /// until one is assigned.
        /// </summary>
        private Guid? _id;
        private string _jobtype;
        private string _taskname;
        private string _triggername;
        private string _jobname;
        private string _notes;
        /// <summary>
        /// The cron expression is kept as plain text; nothing here parses or checks it.
        /// </summary>
        private string _cronexp;
        private string _taskplan;
        /// <summary>
        /// Start and end dates are independent nullable values; no rule here keeps the end after
        /// the start.
        /// </summary>
        private DateTime? _jobstartdate;
        private DateTime? _jobenddate;
        private string _groupname;
        /// <summary>
        /// IsRepeat is an int? rather than a bool, so null, zero and any other number can all be
        /// stored.
        /// </summary>
        private int? _isrepeat;
        private string _jobrepeatintervaltype;
        private int? _jobrepeatinterval;
        /// <summary>
        /// IntervalWeek is text, while the month and weekday settings below are int?, so its format
        /// is set by the code that writes it.
        /// </summary>
        private string _intervalweek;
        private int? _intervalmonthtype;
        private int? _intervalmonthday;
        private int? _numweekday;
        private int? _intervalmonthweek;
        /// <summary>
        /// The within-the-day window and step are strings: start time, end time, interval and unit
        /// are stored as entered, with no conversion to times or numbers.
        /// </summary>
        private int? _everydayintervaltype;
        private string _everydayintervalfrmtime;
        private string _everydayintervalendtime;
        private string _everydayinterval;
        private string _everydayintervalunit;
        /// <summary>
        /// AddUser and AddTime are nullable and are not filled in by this class.
        /// </summary>
        private Guid? _adduser;
        private DateTime? _addtime;
        /// <summary>
        /// RunFlag is free text and gets no initial value here, so it starts null.
        /// </summary>
        private string _runflag;
        [lite.PK]
        [lite.Column]
        public Guid? ID
        {
            set { _id = value; }
            get { return _id; }
        }
        [lite.Column]
        public string JobType
        {
            set { _jobtype = value; }
            get { return _jobtype; }
        }
        [lite.Column]
        public string TaskName
        {
            set { _taskname = value; }
            get { return _taskname; }
        }
        [lite.Column]
        public string TriggerName
        {
            set { _triggername = value; }
            get { return _triggername; }
        }
        [lite.Column]
        public string JobName
        {
            set { _jobname = value; }
            get { return _jobname; }
        }
        [lite.Column]
        public string Notes
        {
            set { _notes = value; }
            get { return _notes; }
        }
        [lite.Column]
        public string CronExp
        {
            set { _cronexp = value; }
            get { return _cronexp; }
        }
        /// <summary>
        /// This property name starts in lower case, so code that refers to it by name must use that
        /// exact spelling.
        /// </summary>
        [lite.Column]
        public string taskPlan
        {
            set { _taskplan = value; }
            get { return _taskplan; }
        }
        [lite.Column]
        public DateTime? JobStartDate
        {
            set { _jobstartdate = value; }
            get { return _jobstartdate; }
        }
        [lite.Column]
        public DateTime? JobEndDate
        {
            set { _jobenddate = value; }
            get { return _jobenddate; }
        }
        [lite.Column]
        public string GroupName
        {
            set { _groupname = value; }
            get { return _groupname; }
        }
        [lite.Column]
        public int? IsRepeat
        {
            set { _isrepeat = value; }
            get { return _isrepeat; }
        }
        [lite.Column]
        public string JobRepeatIntervalType
        {
            set { _jobrepeatintervaltype = value; }
            get { return _jobrepeatintervaltype; }
        }
        [lite.Column]
        public int? JobRepeatInterval
        {
            set { _jobrepeatinterval = value; }
            get { return _jobrepeatinterval; }
        }
        [lite.Column]
        public string IntervalWeek
        {
            set { _intervalweek = value; }
            get { return _intervalweek; }
        }
        [lite.Column]
        public int? IntervalMonthType
        {
            set { _intervalmonthtype = value; }
            get { return _intervalmonthtype; }
        }
        [lite.Column]
        public int? IntervalMonthDay
        {
            set { _intervalmonthday = value; }
            get { return _intervalmonthday; }
        }
        [lite.Column]
        public int? NumWeekDay
        {
            set { _numweekday = value; }
            get { return _numweekday; }
        }
        [lite.Column]
        public int? IntervalMonthWeek
        {
            set { _intervalmonthweek = value; }
            get { return _intervalmonthweek; }
        }
        [lite.Column]
        public int? EverydayIntervalType
        {
            set { _everydayintervaltype = value; }
            get { return _everydayintervaltype; }
        }
        [lite.Column]
        public string EverydayIntervalFrmTime
        {
            set { _everydayintervalfrmtime = value; }
            get { return _everydayintervalfrmtime; }
        }
        [lite.Column]
        public string EverydayIntervalEndTime
        {
            set { _everydayintervalendtime = value; }
            get { return _everydayintervalendtime; }
        }
        [lite.Column]
        public string EverydayInterval
        {
            set { _everydayinterval = value; }
            get { return _everydayinterval; }
        }
        [lite.Column]
        public string EverydayIntervalUnit
        {
            set { _everydayintervalunit = value; }
            get { return _everydayintervalunit; }
        }
        [lite.Column]
        public Guid? AddUser
        {
            set { _adduser = value; }
            get { return _adduser; }
        }
        [lite.Column]
        public DateTime? AddTime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        [lite.Column]
        public string RunFlag
        {
            set { _runflag = value; }
            get { return _runflag; }
        }
        #endregion Model

    }
}
