/*
 * Holds the configuration of one row in Set_Entity: its table, its list and edit pages, the edit
 * page size, a default page size, and script text for list, edit and role handling. Five
 * properties (EntityId, EntityName, TableName, ListPage and EditPage) go through CSLA registered
 * property infos with GetProperty and SetProperty. The rest use ordinary backing fields, so only
 * that first group passes through the framework's property handling. Both table attributes name
 * Set_Entity, and the custom one gives EntityId, the property marked lite.PK, as the key.
 */
using System;
using System.Data.SqlClient;
using Csla;
using BRARORIA.DBModule;

namespace BRARORIA.DBModule
{
    ///<summary> 
    ///实体(Set_Entity)业务实体类 
    ///</summary> 

    [Serializable]
    [lite.Table(Name = "Set_Entity")]
    [Table("Set_Entity","EntityId")]
    public class Entity: BaseEntity
    {
        #region 构造函数

        /// <summary>
        /// The constructor assigns nothing, so EntityId starts at the registered property's default
        /// rather than a generated Guid as in DataStructure.
        /// </summary>
        public Entity()
        { }

        #endregion

        #region  属性定义

        /// <summary> 
        /// ID(Guid主键) 
        /// </summary> 
        private static PropertyInfo<Guid> EntityIdProperty = RegisterProperty<Guid>(typeof(Entity), new PropertyInfo<Guid>("EntityId"));
        [lite.PK]
        [lite.Column]
        public Guid EntityId
        {
            get
            {
                // The value lives in the CSLA field manager under the static EntityIdProperty
                // registration, not in an instance field, and the setter below writes through the
                // same registration.
                return GetProperty<Guid>(EntityIdProperty);
            }
            set
            {
                SetProperty<Guid>(EntityIdProperty, value);
            }
        }

        /// <summary>
        /// EditPageHeight, EditPageWidth and DefaultPageSize are plain ints with backing fields, so
        /// they bypass SetProperty and read 0 until assigned.
        /// </summary>
        private int _EditPageHeight;
        /// <summary>
        /// 编辑页面高度
        /// </summary>
        [lite.Column]
        public int EditPageHeight
        {
            get { return _EditPageHeight; }
            set { _EditPageHeight = value; }
        }

        private int _EditPageWidth;
        /// <summary>
        /// 编辑页面宽度
        /// </summary>
        [lite.Column]
        public int EditPageWidth
        {
            get { return _EditPageWidth; }
            set { _EditPageWidth = value; }
        }

        private int _DefaultPageSize;
        /// <summary>
        /// 默认分页大小
        /// </summary>
        [lite.Column]
        public int DefaultPageSize
        {
            get { return _DefaultPageSize; }
            set { _DefaultPageSize = value; }
        }
        /// <summary> 
        /// 实体名称 
        /// </summary> 
        private static PropertyInfo<string> EntityNameProperty = RegisterProperty<string>(typeof(Entity), new PropertyInfo<string>("EntityName"));
        [lite.Column]
        public string EntityName
        {
            get
            {
                return GetProperty<string>(EntityNameProperty);
            }
            set
            {
                SetProperty<string>(EntityNameProperty, value);
            }
        }

        /// <summary> 
        /// 表名称 
        /// </summary> 
        private static PropertyInfo<string> TableNameProperty = RegisterProperty<string>(typeof(Entity), new PropertyInfo<string>("TableName"));
        [lite.Column]
        public string TableName
        {
            get
            {
                return GetProperty<string>(TableNameProperty);
            }
            set
            {
                SetProperty<string>(TableNameProperty, value);
            }
        }

        /// <summary> 
        /// 实体列表页面 
        /// </summary> 
        private static PropertyInfo<string> ListPageProperty = RegisterProperty<string>(typeof(Entity), new PropertyInfo<string>("ListPage"));
        [lite.Column]
        public string ListPage
        {
            get
            {
                return GetProperty<string>(ListPageProperty);
            }
            set
            {
                SetProperty<string>(ListPageProperty, value);
            }
        }

        /// <summary> 
        /// 实体编辑页面 
        /// </summary> 
        private static PropertyInfo<string> EditPageProperty = RegisterProperty<string>(typeof(Entity), new PropertyInfo<string>("EditPage"));
        [lite.Column]
        public string EditPage
        {
            get
            {
                return GetProperty<string>(EditPageProperty);
            }
            set
            {
                SetProperty<string>(EditPageProperty, value);
            }
        }

        /// <summary>
        /// BLLConfig and the script properties below are free-text columns that the entity stores
        /// and returns unchanged, without parsing them.
        /// </summary>
        private string _BLLConfig;
        /// <summary> 
        /// BLL
        /// </summary> 
        [lite.Column]
        public string BLLConfig
        {
            get { return _BLLConfig; }
            set { _BLLConfig = value; }
        }

        private string _EditSelfScript;

        /// <summary> 
        /// 自身编辑页面的特殊处理脚本
        /// </summary>
        [lite.Column]
        public string EditSelfScript
        {
            get { return _EditSelfScript; }
            set { _EditSelfScript = value; }
        }

        private string _ListSelfScript;
        /// <summary> 
        /// 自身列表页面的特殊处理脚本
        /// </summary>
        [lite.Column]
        public string ListSelfScript
        {
            get { return _ListSelfScript; }
            set { _ListSelfScript = value; }
        }

        /// <summary>
        /// Stored like the list and edit page scripts, as an unparsed string column.
        /// </summary>
        private string _RoleScript;
        [lite.Column]
        public string RoleScript
        {
            get { return _RoleScript; }
            set { _RoleScript = value; }
        }

        #endregion

        #region  验证规则

        /// <summary>
        /// Registers no validation rules, so this entity itself imposes no checks on names, pages
        /// or sizes. Any rule for them would have to be added here.
        /// </summary>
        protected override void AddBusinessRules()
        {
        }
        #endregion

    }
}
