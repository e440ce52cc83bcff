/*
 * Persists rows of Set_EditUIConfig, keyed by EditConfigID, through both the lite mapper and the
 * Csla data portal. The static New, Get and Delete methods hand their work to DataPortal.
 * DataPortal_Create only evaluates the rules, so a new object starts out invalid.
 * DataPortal_Fetch(Guid) opens a connection, queries lite for the row and copies its column
 * properties onto this instance. DataPortal_DeleteSelf forwards to the key-based delete.
 * AddBusinessRules registers required and maximum-length checks on six string fields, and those
 * checks decide validity after every CheckRules call.
 */
using System;
using System.Data;

using lite;
using Csla;
using Csla.Data;
using Csla.Validation;
using OpenExpressApp.ORM;
using OpenExpressApp;
using System.Data.SqlClient;

namespace BRARORIA.DBModule
{
    /// <summary>
    /// 编辑UI
    /// </summary>
    [Serializable()]
    [lite.Table(Name = "Set_EditUIConfig")]
    [Table("Set_EditUIConfig", "EditConfigID")]

    public class EditUIConfig : BaseEntity
    {
        #region 内部成员

        /// <summary>
        /// These are the backing fields for the lite columns below. Strings start at null and value
        /// types at their defaults, so a fresh instance breaks each required-string rule until that
        /// property is filled.
        /// </summary>
        private Guid _EditConfigID;
        private string _EntityName;
        private string _Caption;
        private string _DataSourceType;
        private string _ZType;
        private int _ColSpan;
        private string _FieldName;
        private int _iOrder;
        private string _ControlType;
        private string _IsVisiable;
        private int _Length;
        private string _DataSource;
        private int _ColumnIndex;
        private int _Rows;
        private int _PositionX;
        private int _PositionY;
        private int _IsRequire;
        private string _IsSysAutoSave;

        #endregion 内部成员

        #region 数据实体成员
        /// <summary>
        /// 编辑UIID
        /// 
        /// </summary>
        [lite.PK]
        [lite.Column]
        public Guid EditConfigID
        {
            get
            {
                return _EditConfigID;
            }
            set
            {
                _EditConfigID = value;
            }
        }

        /// <summary>
        /// 实体名称
        /// 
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
        /// 栏位标签
        /// 
        /// </summary>
        [lite.Column]
        public string Caption
        {
            get
            {
                return _Caption;
            }
            set
            {
                _Caption = value;
            }
        }
        /// <summary>
        /// 实体类型
        /// 
        /// </summary>
        [lite.Column]
        public string DataSourceType
        {
            get
            {
                return _DataSourceType;
            }
            set
            {
                _DataSourceType = value;
            }
        }
        /// <summary>
        /// 栏位类型
        /// 
        /// </summary>
        [lite.Column]
        public string ZType
        {
            get
            {
                return _ZType;
            }
            set
            {
                _ZType = value;
            }
        }
        /// <summary>
        /// 列宽度
        /// 
        /// </summary>
        [lite.Column]
        public int ColSpan
        {
            get
            {
                return _ColSpan;
            }
            set
            {
                _ColSpan = value;
            }
        }
        /// <summary>
        /// 栏位名称
        /// 
        /// </summary>
        [lite.Column]
        public string FieldName
        {
            get
            {
                return _FieldName;
            }
            set
            {
                _FieldName = value;
            }
        }
        /// <summary>
        /// 栏位排序
        /// 
        /// </summary>
        [lite.Column]
        public int iOrder
        {
            get
            {
                return _iOrder;
            }
            set
            {
                _iOrder = value;
            }
        }
        /// <summary>
        /// 控件类型
        /// 
        /// </summary>
        [lite.Column]
        public string ControlType
        {
            get
            {
                return _ControlType;
            }
            set
            {
                _ControlType = value;
            }
        }
        /// <summary>
        /// 是否可见
        /// 
        /// </summary>
        [lite.Column]
        public string IsVisiable
        {
            get
            {
                return _IsVisiable;
            }
            set
            {
                _IsVisiable = value;
            }
        }
        /// <summary>
        /// 字段长度
        /// 
        /// </summary>
        [lite.Column]
        public int Length
        {
            get
            {
                return _Length;
            }
            set
            {
                _Length = value;
            }
        }
        /// <summary>
        /// 数据源
        /// 
        /// </summary>
        [lite.Column]
        public string DataSource
        {
            get
            {
                return _DataSource;
            }
            set
            {
                _DataSource = value;
            }
        }
        /// <summary>
        /// 列位置
        /// 
        /// </summary>
        [lite.Column]
        public int ColumnIndex
        {
            get
            {
                return _ColumnIndex;
            }
            set
            {
                _ColumnIndex = value;
            }
        }
        /// <summary>
        /// 行号
        /// 
        /// </summary>
        [lite.Column]
        public int Rows
        {
            get
            {
                return _Rows;
            }
            set
            {
                _Rows = value;
            }
        }
        /// <summary>
        /// X坐标
        /// 
        /// </summary>
        [lite.Column]
        public int PositionX
        {
            get
            {
                return _PositionX;
            }
            set
            {
                _PositionX = value;
            }
        }
        /// <summary>
        /// Y坐标
        /// 
        /// </summary>
        [lite.Column]
        public int PositionY
        {
            get
            {
                return _PositionY;
            }
            set
            {
                _PositionY = value;
            }
        }
        /// <summary>
        /// 是否必填
        /// 
        /// </summary>
        [lite.Column]
        public int IsRequire
        {
            get
            {
                return _IsRequire;
            }
            set
            {
                _IsRequire = value;
            }
        }
        /// <summary>
        /// 是否系统保存
        /// 
        /// </summary>
        [lite.Column]
        public string IsSysAutoSave
        {
            get
            {
                return _IsSysAutoSave;
            }
            set
            {
                _IsSysAutoSave = value;
            }
        }

        #endregion 数据实体成员

        #region 检验规则

        /// <summary>
        /// Each of the six checked fields gets two rules. StringRequired breaks on a null or empty
        /// string, and StringMaxLength breaks on a longer one. DataSourceType, ZType, IsSysAutoSave
        /// and all the int columns get no rule, so any value passes for them.
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonRules.StringRequired, "EntityName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EntityName", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "Caption");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Caption", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "FieldName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("FieldName", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "ControlType");
            // The limit of 1 allows ControlType only a single character: "1" passes, while "10" is
            // reported as broken. IsVisiable below has the same limit.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ControlType", 1));
            ValidationRules.AddRule(CommonRules.StringRequired, "IsVisiable");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IsVisiable", 1));
            ValidationRules.AddRule(CommonRules.StringRequired, "DataSource");
            // DataSource accepts up to 500 characters, while EntityName, Caption and FieldName
            // accept up to 100 each.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DataSource", 500));


        }

        /// <summary>
        /// This override adds no checks of its own, so the result is whatever the base class's
        /// CheckData returns.
        /// </summary>
        public override string CheckData()
        {
            return base.CheckData();
        }


        #endregion 检验规则

        #region DbFatory和构造函数

        /// <summary>
        /// A public parameterless constructor lets DataPortal.Create and other reflection-based
        /// construction produce empty instances.
        /// </summary>
        public EditUIConfig()
        {
        }


        #endregion DbFatory和构造函数

        #region 外部工厂方法

        //NEW一个
        public static EditUIConfig New()
        {
            // DataPortal.Create ends in DataPortal_Create below, so the object returned already
            // has its rules evaluated and lists its broken rules.
            return DataPortal.Create<EditUIConfig>();
        }

        /// <summary>
        /// 取得数据实体
        /// </summary>
        /// <param name="EditConfigID"></param>
        public static EditUIConfig Get(Guid EditConfigID)
        {
            // Only the key is wrapped in a SingleLazyCriteria here, and the false argument is
            // passed through unchanged. No check for an unknown key happens in this method.
            return DataPortal.Fetch<EditUIConfig>(new SingleLazyCriteria<EditUIConfig, Guid>(EditConfigID, false));
        }

        public static void Delete(Guid EditConfigID)
        {
            // This deletes by key without loading the object first, using the same criteria form
            // as Get.
            DataPortal.Delete(new SingleLazyCriteria<EditUIConfig, Guid>(EditConfigID, false));
        }

        #endregion

        #region DataPortal_

        /// <summary>
        /// 创建的业务代码
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // CheckRules runs every registered rule at once, so empty required strings show as
            // broken straight after creation. [RunLocal] makes this method run on the client even
            // when the data portal is configured to be remote.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(Guid EditConfigID)
        {

            // The using block disposes the connection once the fetch ends, including when the
            // query or the copy throws.
            using (System.Data.IDbConnection cnn = this.GetConnectionManager())
            {
                //数据库表的容器
                lite.IDb Db = DbFactory.Instance.GetDb(cnn);
                //一个查询条件的接口
                lite.IQuery Q = Db.Query();
                //设置查询条件相当于WHERE ID=？
                Q.Constrain("EditConfigID").Equal(EditConfigID);
                //执行查询
                EditUIConfig stored = Db.Select<EditUIConfig>(Q)[0];
                // Db.Select returns separate instances, so the values must be copied onto this
                // object, which is the one the data portal returns. The query expects a matching
                // row at index 0. Only properties carrying lite.ColumnAttribute are copied, so any
                // property without it keeps this instance's own value.
                foreach (System.Reflection.PropertyInfo p in typeof(EditUIConfig).GetProperties())
                {
                    // For example, if the stored row has Caption "Name" and iOrder 3, GetValue
                    // reads each from stored and SetValue writes it onto this. The null arguments
                    // mean that neither property is indexed.
                    if (p.IsDefined(typeof(lite.ColumnAttribute), false)) p.SetValue(this, p.GetValue(stored, null), null);
                }
            }
        }

        /// <summary>
        /// The Transactional attribute makes Csla run the delete inside a System.Transactions
        /// TransactionScope, so a failure inside it rolls back the whole delete.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // This object's own key is passed to the DataPortal_Delete overload that takes the
            // key, so self-delete goes through that delete method.
            DataPortal_Delete(EditConfigID);
        }

        #endregion
    }

}
