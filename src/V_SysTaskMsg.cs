/*
 * Maps rows of the V_SysTaskMsg view to an entity for the lite mapper and, through the second
 * Table attribute, keys it on ID. Every public property is a lite column backed by its own private
 * field, so values pass through unchanged in both directions, with no conversion, defaulting or
 * checks. Scheduling values, creator details, message texts and mail-sender settings all sit in
 * one flat row. Unlike EditUIConfig, the class overrides no business rules and declares no factory
 * or data-portal methods, so it has no loading or saving path of its own.
 */
using System;
using System.Data.SqlClient;
using lite;
using Csla;
using Csla.Data;

namespace BRARORIA.DBModule
{
    /// <summary>
    /// 任务消息视图
    /// </summary>
    [Serializable()]
    [lite.Table(Name = "V_SysTaskMsg")]
    [Table("V_SysTaskMsg", "ID")]
    public class V_SysTaskMsg : BaseEntity
    {
        #region 内部成员

        /// <summary>
        /// ID is Guid? even though it is the lite primary key, so a fresh instance holds null until
        /// a key is loaded or assigned. The Table attribute above names the same ID column as the
        /// key.
        /// </summary>
        private Nullable<Guid> _ID;
        /// <summary>
        /// TaskTypeID and TaskType are independent columns, and nothing in this class keeps the
        /// Guid and its text consistent with each other.
        /// </summary>
        private Nullable<Guid> _TaskTypeID;
        private string _TaskType;
        private string _JobType;
        private string _TaskName;
        private string _TriggerName;
        private string _JobName;
        private string _Notes;
        /// <summary>
        /// CronExp holds raw text and is the only property here without an XML summary. Nothing in
        /// this class parses or checks the expression, so an invalid one passes through untouched.
        /// </summary>
        private string _CronExp;
        private string _taskPlan;
        /// <summary>
        /// The start and end dates are DateTime?, so a database null stays null instead of becoming
        /// DateTime.MinValue. No check requires the start date to come before the end date.
        /// </summary>
        private Nullable<DateTime> _JobStartDate;
        private Nullable<DateTime> _JobEndDate;
        private string _GroupName;
        /// <summary>
        /// The numeric schedule columns from IsRepeat onward are int?, so they read as null rather
        /// than 0 when the row has no value. Check HasValue before using the number.
        /// </summary>
        private Nullable<int> _IsRepeat;
        private string _JobRepeatIntervalType;
        private Nullable<int> _JobRepeatInterval;
        private string _IntervalWeek;
        private Nullable<int> _IntervalMonthType;
        private Nullable<int> _IntervalMonthDay;
        private Nullable<int> _NumWeekDay;
        private Nullable<int> _IntervalMonthWeek;
        private Nullable<int> _EverydayIntervalType;
        /// <summary>
        /// The everyday start time, end time, interval and unit are plain strings, not TimeSpan or
        /// int. Whatever format the view returns is kept as is, and no arithmetic can be done on
        /// them without parsing.
        /// </summary>
        private string _EverydayIntervalFrmTime;
        private string _EverydayIntervalEndTime;
        private string _EverydayInterval;
        private string _EverydayIntervalUnit;
        /// <summary>
        /// AddUser as a Guid? and AddUserName as a string are separate columns, and setting one
        /// never changes the other.
        /// </summary>
        private Nullable<Guid> _AddUser;
        private Nullable<DateTime> _AddTime;
        private string _AddUserName;
        /// <summary>
        /// RunFlag and all the message and sender columns after it are strings with no required or
        /// length checks, because this class registers no validation rules.
        /// </summary>
        private string _RunFlag;
        private string _MsgCondition;
        private string _MsgTitle;
        private string _MsgENContent;
        private string _MsgCNContent;
        private string _SendRule;
        private string _ReceiveObject;
        /// <summary>
        /// IsSetDefaulSendEmail and IsNeedSMTP are strings like the other text columns, so callers
        /// compare them as text rather than as booleans.
        /// </summary>
        private string _IsSetDefaulSendEmail;
        private string _SendEmail;
        private string _SendEmailName;
        private string _IsNeedSMTP;
        private string _SMTPEmailName;
        private string _SMTPEmailPWD;

        #endregion 内部成员

        #region 数据实体成员

        /// <summary>
        /// 任务ID
        /// 
        /// </summary>
        [lite.PK]
        [lite.Column]
        public Nullable<Guid> ID
        {
            // Every getter in this class returns its field directly, so reading a property never
            // triggers a query or a computed value.
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        /// <summary>
        /// 任务类型ID
        /// 
        /// </summary>
        [lite.Column]
        public Nullable<Guid> TaskTypeID
        {
            get
            {
                return _TaskTypeID;
            }
            set
            {
                _TaskTypeID = value;
            }
        }
        /// <summary>
        /// 任务类型
        /// 
        /// </summary>
        [lite.Column]
        public string TaskType
        {
            get
            {
                return _TaskType;
            }
            set
            {
                _TaskType = value;
            }
        }
        /// <summary>
        /// 作业类型
        /// 
        /// </summary>
        [lite.Column]
        public string JobType
        {
            get
            {
                return _JobType;
            }
            set
            {
                _JobType = value;
            }
        }
        /// <summary>
        /// 任务名称
        /// 
        /// </summary>
        [lite.Column]
        public string TaskName
        {
            get
            {
                return _TaskName;
            }
            set
            {
                _TaskName = value;
            }
        }
        /// <summary>
        /// 计划标识
        /// 
        /// </summary>
        [lite.Column]
        public string TriggerName
        {
            get
            {
                return _TriggerName;
            }
            set
            {
                _TriggerName = value;
            }
        }
        /// <summary>
        /// 作业名称
        /// 
        /// </summary>
        [lite.Column]
        public string JobName
        {
            get
            {
                return _JobName;
            }
            set
            {
                _JobName = value;
            }
        }
        /// <summary>
        /// 备注
        /// 
        /// </summary>
        [lite.Column]
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                _Notes = value;
            }
        }
        [lite.Column]
        public string CronExp
        {
            get
            {
                return _CronExp;
            }
            set
            {
                _CronExp = value;
            }
        }
        /// <summary>
        /// 计划描述
        /// 
        /// </summary>
        [lite.Column]
        public string taskPlan
        {
            get
            {
                return _taskPlan;
            }
            set
            {
                _taskPlan = value;
            }
        }
        /// <summary>
        /// 计划启动日期
        /// 
        /// </summary>
        [lite.Column]
        public Nullable<DateTime> JobStartDate
        {
            get
            {
                return _JobStartDate;
            }
            set
            {
                _JobStartDate = value;
            }
        }
        /// <summary>
        /// 计划结束日期
        /// 
        /// </summary>
        [lite.Column]
        public Nullable<DateTime> JobEndDate
        {
            get
            {
                return _JobEndDate;
            }
            set
            {
                _JobEndDate = value;
            }
        }
        /// <summary>
        /// 作业分组
        /// 
        /// </summary>
        [lite.Column]
        public string GroupName
        {
            get
            {
                return _GroupName;
            }
            set
            {
                _GroupName = value;
            }
        }
        /// <summary>
        /// 是否重复
        /// 
        /// </summary>
        [lite.Column]
        public Nullable<int> IsRepeat
        {
            get
            {
                return _IsRepeat;
            }
            set
            {
                _IsRepeat = value;
            }
        }
        /// <summary>
        /// 重复间隔类型
        /// 
        /// </summary>
        [lite.Column]
        public string JobRepeatIntervalType
        {
            get
            {
                return _JobRepeatIntervalType;
            }
            set
            {
                _JobRepeatIntervalType = value;
            }
        }
        /// <summary>
        /// 重复间隔
        /// 
        /// </summary>
        [lite.Column]
        public Nullable<int> JobRepeatInterval
        {
            get
            {
                return _JobRepeatInterval;
            }
            set
            {
                _JobRepeatInterval = value;
            }
        }
        /// <summary>
        /// 星期间隔
        /// 
        /// </summary>
        [lite.Column]
        public string IntervalWeek
        {
            get
            {
                return _IntervalWeek;
            }
            set
            {
                _IntervalWeek = value;
            }
        }
        /// <summary>
        /// 间隔月日类型
        /// 
        /// </summary>
        [lite.Column]
        public Nullable<int> IntervalMonthType
        {
            get
            {
                return _IntervalMonthType;
            }
            set
            {
                _IntervalMonthType = value;
            }
        }
        /// <summary>
        /// 间隔月天
        /// 
        /// </summary>
        [lite.Column]
        public Nullable<int> IntervalMonthDay
        {
            get
            {
                return _IntervalMonthDay;
            }
            set
            {
                _IntervalMonthDay = value;
            }
        }
        /// <summary>
        /// 星期的第几天
        /// 
        /// </summary>
        [lite.Column]
        public Nullable<int> NumWeekDay
        {
            get
            {
                return _NumWeekDay;
            }
            set
            {
                _NumWeekDay = value;
            }
        }
        /// <summary>
        /// 间隔月的月份
        /// 
        /// </summary>
        [lite.Column]
        public Nullable<int> IntervalMonthWeek
        {
            get
            {
                return _IntervalMonthWeek;
            }
            set
            {
                _IntervalMonthWeek = value;
            }
        }
        /// <summary>
        /// 每天间隔类型
        /// 
        /// </summary>
        [lite.Column]
        public Nullable<int> EverydayIntervalType
        {
            get
            {
                return _EverydayIntervalType;
            }
            set
            {
                _EverydayIntervalType = value;
            }
        }
        /// <summary>
        /// 开始时间
        /// 
        /// </summary>
        [lite.Column]
        public string EverydayIntervalFrmTime
        {
            get
            {
                return _EverydayIntervalFrmTime;
            }
            set
            {
                _EverydayIntervalFrmTime = value;
            }
        }
        /// <summary>
        /// 结束时间
        /// 
        /// </summary>
        [lite.Column]
        public string EverydayIntervalEndTime
        {
            get
            {
                return _EverydayIntervalEndTime;
            }
            set
            {
                _EverydayIntervalEndTime = value;
            }
        }
        /// <summary>
        /// 每天间隔
        /// 
        /// </summary>
        [lite.Column]
        public string EverydayInterval
        {
            get
            {
                return _EverydayInterval;
            }
            set
            {
                _EverydayInterval = value;
            }
        }
        /// <summary>
        /// 间隔单位
        /// 
        /// </summary>
        [lite.Column]
        public string EverydayIntervalUnit
        {
            get
            {
                return _EverydayIntervalUnit;
            }
            set
            {
                _EverydayIntervalUnit = value;
            }
        }
        /// <summary>
        /// 创建人
        /// 
        /// </summary>
        [lite.Column]
        public Nullable<Guid> AddUser
        {
            get
            {
                return _AddUser;
            }
            set
            {
                _AddUser = value;
            }
        }
        /// <summary>
        /// 创建时间
        /// 
        /// </summary>
        [lite.Column]
        public Nullable<DateTime> AddTime
        {
            get
            {
                return _AddTime;
            }
            set
            {
                _AddTime = value;
            }
        }
        /// <summary>
        /// 创建人
        /// 
        /// </summary>
        [lite.Column]
        public string AddUserName
        {
            get
            {
                return _AddUserName;
            }
            set
            {
                _AddUserName = value;
            }
        }
        /// <summary>
        /// 执行标志
        /// 
        /// </summary>
        [lite.Column]
        public string RunFlag
        {
            get
            {
                return _RunFlag;
            }
            set
            {
                _RunFlag = value;
            }
        }
        /// <summary>
        /// 消息发送条件
        /// 
        /// </summary>
        [lite.Column]
        public string MsgCondition
        {
            // MsgCondition is stored verbatim; nothing in this class evaluates or validates the
            // condition.
            get
            {
                return _MsgCondition;
            }
            set
            {
                _MsgCondition = value;
            }
        }
        /// <summary>
        /// 消息主题
        /// 
        /// </summary>
        [lite.Column]
        public string MsgTitle
        {
            get
            {
                return _MsgTitle;
            }
            set
            {
                _MsgTitle = value;
            }
        }
        /// <summary>
        /// 英文内容
        /// 
        /// </summary>
        [lite.Column]
        public string MsgENContent
        {
            // The English and Chinese bodies are two separate columns, and when one is null the
            // other is not substituted for it.
            get
            {
                return _MsgENContent;
            }
            set
            {
                _MsgENContent = value;
            }
        }
        /// <summary>
        /// 中文内容
        /// 
        /// </summary>
        [lite.Column]
        public string MsgCNContent
        {
            get
            {
                return _MsgCNContent;
            }
            set
            {
                _MsgCNContent = value;
            }
        }
        /// <summary>
        /// 发送规则
        /// 
        /// </summary>
        [lite.Column]
        public string SendRule
        {
            get
            {
                return _SendRule;
            }
            set
            {
                _SendRule = value;
            }
        }
        /// <summary>
        /// 接收对象
        /// 
        /// </summary>
        [lite.Column]
        public string ReceiveObject
        {
            get
            {
                return _ReceiveObject;
            }
            set
            {
                _ReceiveObject = value;
            }
        }
        /// <summary>
        /// 是否设置默认发件人
        /// 
        /// </summary>
        [lite.Column]
        public string IsSetDefaulSendEmail
        {
            get
            {
                return _IsSetDefaulSendEmail;
            }
            set
            {
                _IsSetDefaulSendEmail = value;
            }
        }
        /// <summary>
        /// 发件人邮箱
        /// 
        /// </summary>
        [lite.Column]
        public string SendEmail
        {
            // SendEmail and SendEmailName are read as stored no matter what IsSetDefaulSendEmail
            // holds, because no getter here looks at another column.
            get
            {
                return _SendEmail;
            }
            set
            {
                _SendEmail = value;
            }
        }
        /// <summary>
        /// 发件人名称
        /// 
        /// </summary>
        [lite.Column]
        public string SendEmailName
        {
            get
            {
                return _SendEmailName;
            }
            set
            {
                _SendEmailName = value;
            }
        }
        /// <summary>
        /// 是否需要SMTP验证
        /// 
        /// </summary>
        [lite.Column]
        public string IsNeedSMTP
        {
            get
            {
                return _IsNeedSMTP;
            }
            set
            {
                _IsNeedSMTP = value;
            }
        }
        /// <summary>
        /// SMTP名称
        /// 
        /// </summary>
        [lite.Column]
        public string SMTPEmailName
        {
            get
            {
                return _SMTPEmailName;
            }
            set
            {
                _SMTPEmailName = value;
            }
        }
        /// <summary>
        /// 邮箱密码
        /// 
        /// </summary>
        [lite.Column]
        public string SMTPEmailPWD
        {
            // SMTPEmailPWD is mapped like every other string column, held and returned exactly as
            // it is set.
            get
            {
                return _SMTPEmailPWD;
            }
            set
            {
                _SMTPEmailPWD = value;
            }
        }

        #endregion 数据实体成员

        #region DbFatory和构造函数

        /// <summary>
        /// Every field is a string or a Nullable type, so an instance built by this constructor has
        /// all its properties null until a mapper or caller sets them.
        /// </summary>
        public V_SysTaskMsg()
        {
        }

        

        #endregion DbFatory和构造函数

    }
}
