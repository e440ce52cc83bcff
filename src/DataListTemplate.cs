/*
 * Describes one list-column setting stored in Set_DataListTemplate: which Field of which
 * EntityName it shows, with its THCaption, Width, DataFormatter, DataEditor, IsVisiable, IsQuery
 * and iOrder. Each public property wraps a private field and carries a lite Column attribute, and
 * ListId is the key named by both mapping attributes. A new instance gets a fresh ListId when it
 * is constructed.
 */
using System;

using Microsoft.Win32;

using lite;
using OpenExpressApp.ORM;



namespace BRARORIA.DBModule
{
    /// <summary>
    /// DataListTemplate 的摘要说明。
    /// </summary>	
    //2017.4.26 使用Poco
    [Serializable]
    [Table("Set_DataListTemplate", "ListId")]
    [lite.Table(Name = "Set_DataListTemplate")]
    public class DataListTemplate : BaseEntity
    {

        #region 成员变量
        private Guid _ListId;
        private string _EntityName;
        private string _THCaption;
        private string _Field;
        private Int32 _Width;
        private string _DataFormatter;
        /// <summary>
        /// IsVisiable and IsQuery are held as strings rather than bool, so their flag values are
        /// stored as text.
        /// </summary>
        private string _IsVisiable;
        /// <summary>
        /// iOrder is an Int32, so a new instance holds 0 until it is set.
        /// </summary>
        private Int32 _iOrder;
        private string _DataEditor;
        private string _IsQuery;
        #endregion

        #region Constructo

        public DataListTemplate()
            : base()
        {
            // Assigning Guid.NewGuid here gives every new instance, including one from
            // CreateInstance, a distinct key before any other property is set; the setter can
            // still replace it.
            ListId = Guid.NewGuid();
        }


        #endregion

        #region 公共属性

        [PK]
        [lite.Column]
        public Guid ListId
        {
            get { return _ListId; }
            set { _ListId = value; }
        }

        [lite.Column]
        public string EntityName
        {
            get { return _EntityName; }
            set { _EntityName = value; }
        }
        [lite.Column]
        public string THCaption
        {
            get { return _THCaption; }
            set { _THCaption = value; }
        }
        [lite.Column]
        public string Field
        {
            get { return _Field; }
            set { _Field = value; }
        }
        [lite.Column]
        public Int32 Width
        {
            get { return _Width; }
            set { _Width = value; }
        }
        [lite.Column]
        public string DataFormatter
        {
            get { return _DataFormatter; }
            set { _DataFormatter = value; }
        }
        [lite.Column]
        public string IsVisiable
        {
            get { return _IsVisiable; }
            set { _IsVisiable = value; }
        }
        //2018.1.23 增加字段排序号
        [lite.Column]
        public Int32 iOrder
        {
            get { return _iOrder; }
            set { _iOrder = value; }
        }

        [lite.Column]
        public string DataEditor
        {
            get { return _DataEditor; }
            set { _DataEditor = value; }
        }

        [lite.Column]
        public string IsQuery
        {
            get { return _IsQuery; }
            set { _IsQuery = value; }
        }
        #endregion

        #region 静态方法

        public static DataListTemplate CreateInstance()
        {
            return new DataListTemplate();
        }

        #endregion
    }
}
