/*
 * Describes one column of a data list template stored in Set_DataListTemplate: the entity the list
 * belongs to, its header caption, the bound field, its width and its position. Every property is a
 * plain field-backed column marked for the lite mapper. The custom Table attribute names the same
 * table with ListId as the key, which is the property marked lite.PK. A fresh instance already
 * carries a new key, so it can be inserted without assigning one first.
 */
using System;
using System.Data.SqlClient;
using Csla;
using BRARORIA.DBModule;

namespace BRARORIA.DBModule
{
    ///<summary>
    ///数据列表模板-列表内容(Set_DataListTemplate)业务实体类     
    ///</summary> 
    [Serializable]
    [Table("Set_DataListTemplate", "ListId")]
    [lite.Table(Name = "Set_DataListTemplate")]
    public class DataStructure : BaseEntity
    {
        #region 构造函数

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public DataStructure()
        { ListId = Guid.NewGuid();}
        
        #endregion

        #region 属性定义

        private Guid _ListId;
        /// <summary>
        /// ListId(Guid主键) 
        /// </summary>
        [lite.Column]
        [lite.PK]
        public Guid ListId
        {
            get { return _ListId; }
            set { _ListId = value; }
        }

        private string _EntityName;
        /// <summary> 
        /// 对应的实体名：CustomerListView,ClientListView 
        /// </summary>
        [lite.Column]
        public string EntityName
        {
            get { return _EntityName; }
            set { _EntityName = value; }
        }

        private string _THCaption;
        /// <summary> 
        /// 列表的标题 
        /// </summary>
        [lite.Column]
        public string THCaption
        {
            get { return _THCaption; }
            set { _THCaption = value; }
        }

        private string _Field;
        /// <summary> 
        /// 列表的对应的数据列 class name 
        /// </summary> 
        [lite.Column]
        public string Field
        {
            get { return _Field; }
            set { _Field = value; }
        }

        private int _Width;
        /// <summary> 
        /// 列宽度 
        /// </summary> 
        [lite.Column]
        public int Width
        {
            get { return _Width; }
            set { _Width = value; }
        }

        /// <summary>
        /// Position of the column within the list. Like Width it is a non-nullable int, so an unset
        /// value reads as 0 rather than null.
        /// </summary>
        private int _iOrder;
        /// <summary>
        /// 排序
        /// </summary>
        [lite.Column]
        public int iOrder
        {
            get { return _iOrder; }
            set { _iOrder = value; }
        }

        #endregion

        /// <summary>
        /// Goes through the default constructor, so every instance it returns already has its own
        /// newly generated ListId.
        /// </summary>
        public static DataStructure CreateInstance()
        {
            return new DataStructure();
        }
    }
}
