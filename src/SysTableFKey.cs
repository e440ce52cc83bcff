/*
 * Holds one row of the SysTableFKey table as three string columns: a field name, a second table
 * name and a second field name. The class has no logic and only stores these values through plain
 * get and set pairs.
 */
using System;
using lite;

namespace BRARORIA.DBModule
{
    [Serializable]
    [Table("SysTableFKey", "")]
    [lite.Table]
    public class SysTableFKey : BaseEntity
    {
        public SysTableFKey() { }
        #region Model
        private string _FieldName;
        private string _FKTableName;
        private string _FKFieldName;
        [lite.Column]
        public string FieldName
        {
            set { _FieldName = value; }
            get { return _FieldName; }
        }
        [lite.Column]
        public string FKTableName
        {
            set { _FKTableName = value; }
            get { return _FKTableName; }
        }
        [lite.Column]
        public string FKFieldName
        {
            set { _FKFieldName = value; }
            get { return _FKFieldName; }
        }
        #endregion Model
    }
}
