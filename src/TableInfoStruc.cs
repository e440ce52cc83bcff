/*
 * Maps rows of V_TableInfoStruc, keyed on OID for the ORM Table attribute. Each instance holds one
 * row, with TableName and TableNotes next to ColName, CType, the lengths, VDefault and ColDesc.
 * Every property wraps a private field and carries the unqualified Column attribute, which
 * resolves through the two imported namespaces, whereas most entities here write lite.Column.
 * There is no explicit constructor and no PK attribute, so each field starts at its type default.
 */
using System;

using lite;
using OpenExpressApp.ORM;



namespace BRARORIA.DBModule
{
    /// <summary>
    /// TableInfoStruc 的摘要说明。
    /// </summary>
    [Serializable]
    [lite.Table(Name = "V_TableInfoStruc")]
    [Table("V_TableInfoStruc", "OID")]
    public class TableInfoStruc : BaseEntity
    {
        #region 成员变量
        private Guid _OID;
        private string _TableNotes;
        private string _TableName;
        private int _Sort;
        private string _ColName;
        private string _Mark;
        private string _PKey;
        private string _CType;
        /// <summary>
        /// Length, JLength and XLength are plain ints: they cannot hold null, and a new instance
        /// holds 0 in each.
        /// </summary>
        private int _Length;
        private int _JLength;
        private int _XLength;
        /// <summary>
        /// CanNull and PKey are strings rather than bool.
        /// </summary>
        private string _CanNull;
        private string _VDefault;
        private string _ColDesc;
        /// <summary>
        /// CreateTime is a non-nullable DateTime, so a new instance holds DateTime.MinValue until
        /// it is set.
        /// </summary>
        private DateTime _CreateTime;

        #endregion

        #region 公共属性

        [Column]
        public Guid OID
        {
            get { return _OID; }
            set { _OID = value; }
        }

        [Column]
        public string TableNotes
        {
            get { return _TableNotes; }
            set { _TableNotes = value; }
        }

        [Column]
        public string TableName
        {
            get { return _TableName; }
            set { _TableName = value; }
        }

        /// <summary>
        /// Sort is an int and defaults to 0.
        /// </summary>
        [Column]
        public int Sort
        {
            get { return _Sort; }
            set { _Sort = value; }
        }

        [Column]
        public string ColName
        {
            get { return _ColName; }
            set { _ColName = value; }
        }

        [Column]
        public string Mark
        {
            get { return _Mark; }
            set { _Mark = value; }
        }

        [Column]
        public string PKey
        {
            get { return _PKey; }
            set { _PKey = value; }
        }

        [Column]
        public string CType
        {
            get { return _CType; }
            set { _CType = value; }
        }

        [Column]
        public int Length
        {
            get { return _Length; }
            set { _Length = value; }
        }

        [Column]
        public int JLength
        {
            get { return _JLength; }
            set { _JLength = value; }
        }

        [Column]
        public int XLength
        {
            get { return _XLength; }
            set { _XLength = value; }
        }

        [Column]
        public string CanNull
        {
            get { return _CanNull; }
            set { _CanNull = value; }
        }

        [Column]
        public string VDefault
        {
            get { return _VDefault; }
            set { _VDefault = value; }
        }

        [Column]
        public string ColDesc
        {
            get { return _ColDesc; }
            set { _ColDesc = value; }
        }

        [Column]
        public DateTime CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }
        #endregion

    }
}
