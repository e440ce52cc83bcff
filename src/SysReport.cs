/*
 * Maps one row of the SysReport table: a report's id, name and note, the entity its data comes
 * from, and its report file. All five properties are plain field-backed lite columns. Both table
 * attributes name SysReport, and the custom one gives ReportID as the key, which is the property
 * marked lite.PK.
 */
using System;
using System.Data.SqlClient;
using Csla;

namespace BRARORIA.DBModule
{
    ///<summary> 
    ///系统报表(SysReport)业务实体类
    ///</summary>
    [Serializable]
    [Table("SysReport", "ReportID")]
    [lite.Table(Name = "SysReport")]
    public class SysReport : BaseEntity
    {
        #region 构造函数

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public SysReport()
        { }

        #endregion

        #region 属性定义

        /// <summary>
        /// ReportID is nullable and the empty constructor sets nothing, so every new instance
        /// starts with a null key and null strings.
        /// </summary>
        private Guid? _ReportID;
        private string _ReportName;
        private string _Note;
        /// <summary>
        /// Holds an entity name as a plain string. No link to an Entity row is enforced here, so
        /// any value is accepted, including one that matches no entity.
        /// </summary>
        private string _EntityName;
        private string _ReportFile;

        /// <summary>
        /// 报表ID(Guid主键)
        /// </summary>
        [lite.PK]
        [lite.Column]
        public Guid? ReportID
        {
            get
            {
                return _ReportID;
            }
            set
            {
                _ReportID = value;
            }
        }

        /// <summary>
        /// 报表名称
        /// </summary>
        [lite.Column]
        public string ReportName
        {
            get
            {
                return _ReportName;
            }
            set
            {
                _ReportName = value;
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [lite.Column]
        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                _Note = value;
            }
        }

        /// <summary>
        /// 报表数据实体
        /// </summary>
        [lite.Column]
        public string EntityName
        {
            get
            {
                return _EntityName;
            }
            set
            {
                _EntityName = value;
            }
        }

        /// <summary>
        /// 报表文件
        /// </summary>
        [lite.Column]
        public string ReportFile
        {
            get
            {
                return _ReportFile;
            }
            set
            {
                _ReportFile = value;
            }
        }

        #endregion
    }
}
