/*
 * Holds one edit-template row of Set_DataEditTemplate: an EntityName, the EditID key, HtmlContent,
 * and a Width and Height. The ORM Table attribute also names EditID as the key, matching the field
 * marked PK.
 */
using System;

using lite;
using OpenExpressApp.ORM;



namespace BRARORIA.DBModule
{
    /// <summary>
    /// DataEditTemplate 的摘要说明。
    /// </summary>

    //2017.4.26 使用Poco
    [Serializable]
    [lite.Table]
    [Table("Set_DataEditTemplate", "EditID")]
    public class DataEditTemplate : BaseEntity
    {
        #region  成员变量

        /// <summary>
        /// Here the lite attributes sit on the private backing fields rather than on the public
        /// properties; Width and Height are the exception and carry them on auto-properties.
        /// </summary>
        [lite.Column(Name = "EntityName")]
        private string _EntityName;

        [lite.Column]
        [PK]
        private Guid _EditID;

        [lite.Column]
        private string _HtmlContent;

        #endregion

        #region Constructo

        /// <summary>
        /// 构造函数
        /// </summary>
        public DataEditTemplate()
            : base()
        {
        }

        #endregion

        #region 公共属性
        public string EntityName
        {
            get { return _EntityName; }
            set { _EntityName = value; }
        }

        public Guid EditID
        {
            get { return _EditID; }
            set { _EditID = value; }
        }

        public string HtmlContent
        {
            get { return _HtmlContent; }
            set { _HtmlContent = value; }
        }


        //2017.7.29 增加两个属性
        [lite.Column]
        public Int32 Width { get; set; }

        [lite.Column]
        public Int32 Height { get; set; }

        #endregion

        #region 静态方法

        /// <summary>
        /// The constructor assigns no EditID, so unlike DataListTemplate an instance made here
        /// keeps the default Guid until a caller sets one.
        /// </summary>
        public static DataEditTemplate CreateInstance()
        {
            return new DataEditTemplate();
        }



        #endregion
    }
}
