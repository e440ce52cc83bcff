/*
 * Maps one row of sysDataUploadSetting, pairing a data table name with a solution name and a text
 * column of table information, plus who added the row and when. Every property is a plain
 * field-backed lite column. Both table attributes name the same table, and the custom one gives ID
 * as the key, which is the property marked lite.PK. The empty constructor sets nothing, so ID and
 * AddUser start null.
 */
using System;
using System.Data.SqlClient;
using Csla;

namespace BRARORIA.DBModule
{
    ///<summary> 
    ///数据上传配置表(sysDataUploadSetting)业务实体类
    ///</summary> 

    [Serializable]
    [lite.Table(Name = "sysDataUploadSetting")]
    [Table("sysDataUploadSetting","ID")]
    public class sysDataUploadSetting: BaseEntity
    {
        #region 构造函数

        /// <summary> 
        /// 构造函数 
        /// </summary> 
        public sysDataUploadSetting()
        { }

        #endregion

        #region  属性定义

        private Guid? _ID;
        private string _TableName;
        private string _SolutionName;
        /// <summary>
        /// TableInfo is one string for the table's column data, and the entity neither splits nor
        /// validates it.
        /// </summary>
        private string _TableInfo;
        private Guid? _AddUser;
        /// <summary>
        /// Unlike the nullable AddUser, AddTime is a plain DateTime, so an instance whose time is
        /// never set reads as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _AddTime;

        /// <summary> 
        /// ID(Guid主键) 
        /// </summary> 
        [lite.PK]
        [lite.Column]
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

        /// <summary> 
        /// 数据表 
        /// </summary> 
        [lite.Column]
        public string TableName
        {
            get
            {
                return _TableName;
            }
            set
            {
                _TableName = value;
            }
        }

        /// <summary> 
        /// 实体名称 
        /// </summary> 
        [lite.Column]
        public string SolutionName
        {
            get
            {
                return _SolutionName;
            }
            set
            {
                _SolutionName = value;
            }
        }

        /// <summary> 
        /// 数据表列 
        /// </summary> 
        [lite.Column]
        public string TableInfo
        {
            get
            {
                return _TableInfo;
            }
            set
            {
                _TableInfo = value;
            }
        }

        /// <summary> 
        /// AddUser 
        /// </summary>
        [lite.Column]
        public Guid? AddUser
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
        /// AddTime 
        /// </summary>
        [lite.Column]
        public DateTime AddTime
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

        #endregion
    }
}
