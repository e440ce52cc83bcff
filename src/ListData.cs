/*
 * ListData holds a nullable Guid key, a caption and a table name as a plain object with no mapping
 * attributes. V_SetTableList carries the same three names as columns of the V_SetTableList view,
 * but its Key is a string. Only the custom Table attribute is applied to it, naming Key as the key
 * column.
 */
using System;
using System.Data.SqlClient;
using Csla;
using BRARORIA.DBModule;

namespace BRARORIA.DBModule
{
    public class ListData
    {
        private Guid? _Key;
        public Guid? Key
        {
            get { return _Key; }
            set { _Key = value; }
        }

        private string _Caption;
        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; }
        }

        private string _TableName;
        public string TableName
        {
            get { return _TableName; }
            set { _TableName = value; }
        }
    }


    [Table("V_SetTableList", "Key")]
    public class V_SetTableList : BaseEntity
    {
        private string _Key;

        [lite.Column]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }

        private string _Caption;
        [lite.Column]
        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; }
        }

        private string _TableName;

        [lite.Column]
        public string TableName
        {
            get { return _TableName; }
            set { _TableName = value; }
        }
    }
}
