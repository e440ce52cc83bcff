/*
 * Describes one column of a table as a row of the Set_TableField table, keyed by TableFieldID. The
 * two-argument constructor sets up a new column entry for a given table with default text values.
 * The empty constructor leaves every field at its default, for filling in property by property.
 * Apart from those defaults the class has no logic.
 */
using System;
using lite;
using Csla;
using BRARORIA.DBModule;

namespace BRARORIA.DBModule
{
    [Serializable]
    [Table("Set_TableField", "TableFieldID")]
    [lite.Table]
    public class SysTableField : BaseEntity
    {
        /// <summary>
        /// Sets the owning table and gives FieldName and Length empty strings and FiledType
        /// "varchar". TableFieldID stays Guid.Empty, and the Is_ flags and Notes stay null until
        /// assigned.
        /// </summary>
        public SysTableField(string TableName, Guid TableID)
        {
            this.TableID = TableID;
            this.TableName = TableName;
            this.FieldName = "";
            this.FiledType = "varchar";
            this.Length = "";
        }

        public SysTableField()
        { }


        private Guid _TableFieldID;
        private Guid _TableID;
        private string _TableName;
        /// <summary>
        /// The Is_ flags are strings rather than bools, so their allowed values are whatever
        /// callers write; nothing here checks them.
        /// </summary>
        private string _Is_PrimaryKey;
        private string _FieldName;
        private string _FiledType;
        private string _Length;
        private string _Is_CustomDefine;
        private string _Is_Null;
        private string _Notes;
        private string _Is_ForeignKey;
        private string _MasterTableName;


        [lite.Column]
        public Guid TableFieldID
        {
            set { _TableFieldID = value; }
            get { return _TableFieldID; }
        }
        [lite.Column]
        public Guid TableID
        {
            set { _TableID = value; }
            get { return _TableID; }
        }
        [lite.Column]
        public string TableName
        {
            set { _TableName = value; }
            get { return _TableName; }
        }
        [lite.Column]
        public string Is_PrimaryKey
        {
            set { _Is_PrimaryKey = value; }
            get { return _Is_PrimaryKey; }
        }
        [lite.Column]
        public string FieldName
        {
            set { _FieldName = value; }
            get { return _FieldName; }
        }
        [lite.Column]
        public string FiledType
        {
            set { _FiledType = value; }
            get { return _FiledType; }
        }
        [lite.Column]
        public string Length
        {
            set { _Length = value; }
            get { return _Length; }
        }
        [lite.Column]
        public string Is_CustomDefine
        {
            set { _Is_CustomDefine = value; }
            get { return _Is_CustomDefine; }
        }
        [lite.Column]
        public string Is_Null
        {
            set { _Is_Null = value; }
            get { return _Is_Null; }
        }
        [lite.Column]
        public string Notes
        {
            set { _Notes = value; }
            get { return _Notes; }
        }
        /// <summary>
        /// Is_ForeignKey and MasterTableName carry no lite.Column attribute, unlike every other
        /// property in the class.
        /// </summary>
        public string Is_ForeignKey
        {
            get { return _Is_ForeignKey; }
            set { _Is_ForeignKey = value; }
        }
        public string MasterTableName
        {
            get { return _MasterTableName; }
            set { _MasterTableName = value; }
        }

    }
}
