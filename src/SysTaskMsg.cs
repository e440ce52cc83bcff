/*
 * Holds one scheduled task row of the SysTask table together with the message it sends. It covers
 * task, trigger, job and group names, a cron expression and plan text, the validity window, repeat
 * settings, and weekly, monthly and intra-day interval choices. It also covers the message texts
 * and recipients, sender and SMTP settings, and audit fields. Every value is a plain field-backed
 * lite column with no logic, so the class performs no scheduling or validation, and nullable
 * fields stay null until assigned. The custom Table attribute names SysTask with ID as the key,
 * which is the property marked lite.PK.
 */
using System;
using System.Data.SqlClient;
using Csla;

namespace BRARORIA.DBModule
{
    ///<summary> 
    ///系统任务(SysTask)业务实体类 
    ///</summary> 

    [Serializable]
    [lite.Table(Name = "SysTask")]
    [Table("SysTask","ID")]
    public class SysTaskMsg : BaseEntity
    {
        

        #region  属性定义

        /// <summary>
        /// ID is nullable and no constructor is declared, so a new task has a null key until one is
        /// assigned.
        /// </summary>
        private Guid? _ID;
        private Guid? _TaskTypeID;   //任务类型
        /// <summary>
        /// JobType is a free string; the class neither maps it to an enum nor checks it against
        /// one.
        /// </summary>
        private string _JobType;


        private string _TaskName;   //任务名称
        private string _TriggerName;   //触发器名称
        private string _JobName;  //工作脚本名称
        private string _Notes;  //备注
        /// <summary>
        /// CronExp and taskPlan are separate strings. Nothing here derives one from the other or
        /// checks that CronExp parses as a cron expression.
        /// </summary>
        private string _CronExp ;  //corn表达式即scheduleBuilder-builder代码
      
         private string _taskPlan;  //任务计划
         
         #region



        /// <summary>
        /// Both window bounds are nullable, so an open-ended window can be stored, and nothing
        /// checks that JobStartDate comes before JobEndDate.
        /// </summary>
        private DateTime ? _JobStartDate ;  //从什么时候开始(任务计划书生效时间)

        private DateTime ? _JobEndDate;  //到什么时候结束(任务计划书失效时间
         /// <summary>
         /// GroupName is kept independent of TaskName, TriggerName and JobName, and the class does
         /// not require any of them to be unique or non-empty.
         /// </summary>
         private string _GroupName;//组名称

         /// <summary>
         /// IsRepeat is a nullable int rather than a bool, so it accepts null or any number, not
         /// just yes or no. The repeat count below is an int?, while its unit is a string, so the
         /// two must be read together.
         /// </summary>
         private int ? _IsRepeat;  //是否重复执行
        private string _JobRepeatIntervalType;  //重复执行的时间单位
        private int ? _JobRepeatInterval; //重复执行的时间间隔

        #region 每周的某一天，如星期一至星期天，每周执行
        /// <summary>
        /// The weekly choice is a single string, so a selection of more than one day would have to
        /// share that one value; its format is not defined here.
        /// </summary>
        private string _IntervalWeek;
        #endregion

        #region 每月的某一天，如某月的第几天，或者一个月中的第几周的星期几，如第3个月的第2个星期一，每月执行
        /// <summary>
        /// IntervalMonthType picks which fields apply. With 1, IntervalMonthDay gives the day
        /// number. With 2, IntervalMonthWeek and NumWeekDay together give week and weekday; for
        /// example, week 2 with Monday means the second Monday. The unused fields are still stored,
        /// since no setter clears the others.
        /// </summary>
        private int ? _IntervalMonthType;  //每月的类型  1：每月的第一几天，2：星期几
        private int ? _IntervalMonthDay; //每月的第几天
        private int  ?  _NumWeekDay;  //星期几
        private int ? _IntervalMonthWeek;  //一个月中的第几周
        #endregion

        #region 在开始时间和结束时间之间隔一个时间段又执行，如开始时间和结束时间为2013-12-10，20：10-2013-12-10 21：40，每隔20分钟执行一次
        /// <summary>
        /// The intra-day from and end times and the interval value are all strings, so nothing here
        /// parses them or checks that the end follows the start.
        /// </summary>
        private int ?  _EverydayIntervalType;  //开始时间间隔的类型，：1：时间间隔，2：整点执行

        private string _EverydayIntervalFrmTime;  //开始时间间隔的开始日期时间,Quartz中的开始时间不能为空，必须设置
        private string _EverydayIntervalEndTime;  //开始时间间隔的结束日期时间

        /// <summary>
        /// Example of how the fields combine: an interval of 25 in a minute unit from 08:00 to
        /// 09:00 gives runs at 08:00, 08:25 and 08:50, assuming the first run falls on the
        /// from-time.
        /// </summary>
        private string _EverydayInterval; //界面显示的时间间隔值，配合EverydayIntervalUnit用，是时间单位的间隔数
        private string _EverydayIntervalUnit; //时间单位
        #endregion

         #endregion
        
        /// <summary>
        /// AddUser and AddTime are both nullable and the entity never fills them in, so they stay
        /// null unless a caller sets them.
        /// </summary>
        private Guid ? _AddUser ;
        private DateTime ? _AddTime ;

        /// <summary>
        /// RunFlag is a free string; this class defines no values for it and checks none.
        /// </summary>
        private string _RunFlag;

        #region 消息相关
        ///<summary> 
        ///消息触发条件
        ///</summary> 
        [lite.Column]
        public string MsgCondition
        {
            get { return _MsgCondition; }
            set { _MsgCondition = value; }
        }
        /// <summary>
        /// The message fields declare their backing field after the property. C# allows this, and
        /// each one still maps as a lite column through its property.
        /// </summary>
        private string _MsgCondition;

        ///<summary> 
        ///消息标题
        ///</summary> 
        [lite.Column]
        public string MsgTitle
        {
            get { return _MsgTitle; }
            set { _MsgTitle = value; }
        }
        private string _MsgTitle;

        ///<summary> 
        ///英文消息内容
        ///</summary> 
        [lite.Column]
        public string MsgENContent
        {
            get { return _MsgENContent; }
            set { _MsgENContent = value; }
        }
        /// <summary>
        /// English and Chinese content are separate columns, and nothing here falls back from one
        /// to the other when one is empty.
        /// </summary>
        private string _MsgENContent;

        ///<summary> 
        ///中文消息内容
        ///</summary> 
        [lite.Column]
        public string MsgCNContent
        {
            get { return _MsgCNContent; }
            set { _MsgCNContent = value; }
        }
        private string _MsgCNContent;

        ///<summary> 
        ///发送规则： 1.真实用户，2.机构，3.角色
        ///</summary> 
        [lite.Column]
        public string SendRule
        {
            get { return _SendRule; }
            set { _SendRule = value; }
        }
        /// <summary>
        /// SendRule is a string, so its codes are the characters 1, 2 and 3 rather than numbers.
        /// ReceiveObject stays a single string whichever rule is chosen.
        /// </summary>
        private string _SendRule;

        ///<summary> 
        ///消息接收对象
        ///</summary> 
        [lite.Column]
        public string ReceiveObject
        {
            get { return _ReceiveObject; }
            set { _ReceiveObject = value; }
        }
        private string _ReceiveObject;

        ///<summary> 
        ///是否设置默认发送者： 1.是，2，否
        ///</summary> 
        [lite.Column]
        public string IsSetDefaulSendEmail
        {
            get { return _IsSetDefaulSendEmail; }
            set { _IsSetDefaulSendEmail = value; }
        }
        /// <summary>
        /// A string code with 1 and 2 as its values, not a bool. SendEmail and SendEmailName are
        /// stored whether or not this flag is set.
        /// </summary>
        private string _IsSetDefaulSendEmail;

        ///<summary> 
        ///消息发送者
        ///</summary> 
        [lite.Column]
        public string SendEmail
        {
            get { return _SendEmail; }
            set { _SendEmail = value; }
        }
        private string _SendEmail;

        ///<summary> 
        ///发送着名称
        ///</summary> 
        [lite.Column]
        public string SendEmailName
        {
            get { return _SendEmailName; }
            set { _SendEmailName = value; }
        }
        private string _SendEmailName;

        ///<summary> 
        ///是否需要SMTP服务器
        ///</summary> 
        [lite.Column]
        public string IsNeedSMTP
        {
            get { return _IsNeedSMTP; }
            set { _IsNeedSMTP = value; }
        }
        /// <summary>
        /// IsNeedSMTP is another string flag. The SMTP user name and password below are stored and
        /// returned exactly as assigned, whatever this flag holds.
        /// </summary>
        private string _IsNeedSMTP;

        ///<summary> 
        ///SMTP服务器用户名
        ///</summary> 
        [lite.Column]
        public string SMTPEmailName
        {
            get { return _SMTPEmailName; }
            set { _SMTPEmailName = value; }
        }
        private string _SMTPEmailName;

        ///<summary> 
        ///SMTP服务器密码
        ///</summary> 
        [lite.Column]
        public string SMTPEmailPWD
        {
            get { return _SMTPEmailPWD; }
            set { _SMTPEmailPWD = value; }
        }
        private string _SMTPEmailPWD;

        #endregion

        ///<summary> 
        ///ID
        ///</summary> 
        [lite.Column]
        [lite.PK]
        public Guid? ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        ///<summary> 
        ///TaskTypeID
        ///</summary> 
        [lite.Column]
        public Guid? TaskTypeID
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

        ///<summary> 
        ///enum
        ///</summary> 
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

       
        ///<summary> 
        ///TaskName
        ///</summary> 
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



        ///<summary> 
        ///TriggerName
        ///</summary> 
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

        ///<summary> 
        ///JobName
        ///</summary> 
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

        ///<summary> 
        ///Notes
        ///</summary> 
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

        ///<summary> 
        ///CronExp
        ///</summary> 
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

       

        ///<summary> 
        ///taskPlan
        ///</summary> 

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

        #region  //任务计划中表现层所需的计划属性
        ///<summary> 
        ///JobStartDate
        ///</summary> 
        [lite.Column]
        public DateTime ? JobStartDate
        {
            // Getter and setter pass the nullable value straight through, with no conversion
            // between local and UTC time.
            get
            {
                return _JobStartDate;
            }
            set
            {
                _JobStartDate = value;
            }
        }

        ///<summary> 
        ///JobEndDate
        ///</summary> 
        [lite.Column]
        public DateTime ? JobEndDate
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

        ///<summary> 
        ///任务组名称
        ///</summary> 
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

        ///<summary> 
        ///IsRepeat
        ///</summary> 
        [lite.Column]
        public int ? IsRepeat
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

        ///<summary> 
        ///JobRepeatIntervalType
        ///</summary> 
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

        ///<summary> 
        ///JobRepeatInterval
        ///</summary> 
        [lite.Column]
        public int ? JobRepeatInterval
        {
            // JobRepeatInterval is an int?, so zero, negative counts and null are all accepted
            // here.
            get
            {
                return _JobRepeatInterval;
            }
            set
            {
                _JobRepeatInterval = value;
            }
        }

        ///<summary> 
        ///IntervalWeek
        ///</summary> 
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

        ///<summary> 
        ///IntervalMonthType
        ///</summary> 
        [lite.Column]
        public int ? IntervalMonthType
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

        ///<summary> 
        ///IntervalMonthDay
        ///</summary> 
        [lite.Column]
        public int ? IntervalMonthDay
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

        ///<summary> 
        ///NumWeekDay
        ///</summary> 
        [lite.Column]
        public int   ?  NumWeekDay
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

        ///<summary> 
        ///IntervalMonthWeek
        ///</summary> 
        [lite.Column]
        public int ? IntervalMonthWeek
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

        ///<summary> 
        ///EverydayIntervalType
        ///</summary> 
        [lite.Column]
        public int   ?  EverydayIntervalType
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

        ///<summary> 
        ///EverydayIntervalFrmTime
        ///</summary> 
        [lite.Column]
        public string EverydayIntervalFrmTime
        {
            // The field comment requires a start value before scheduling. The setter takes any
            // string, so that requirement has to be kept by callers.
            get
            {
                return _EverydayIntervalFrmTime;
            }
            set
            {
                _EverydayIntervalFrmTime = value;
            }
        }

        ///<summary> 
        ///EverydayIntervalEndTime
        ///</summary> 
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

        ///<summary> 
        ///EverydayInterval
        ///</summary> 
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

        ///<summary> 
        ///EverydayIntervalUnit
        ///</summary> 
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
        #endregion
      
         #endregion

        ///<summary> 
        ///AddUser
        ///</summary> 
        [lite.Column]
        public Guid ? AddUser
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

        ///<summary> 
        ///AddTime
        ///</summary> 
        [lite.Column]
        public DateTime ? AddTime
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


        ///<summary> 
        ///RunFlag
        ///</summary> 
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

    }
}
