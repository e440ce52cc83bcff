using System;

namespace BRARORIA.DBModule
{
    /// <summary>
    /// lite.Table is given no name here, while Table names Set_Table and keys it on TableID.
    /// </summary>
    [Serializable()]
    [lite.Table]

    [Table("Set_Table", "TableID")]
    public class SysTable : BaseEntity
    {
        public SysTable()
        { }
        //设置属性的特性
        [lite.Column]
        public System.Guid TableID { get; set; }
        [lite.Column]
        public string TableName { get; set; }
        /// <summary>
        /// AlaisName keeps its spelling because it maps to a column of that name.
        /// </summary>
        [lite.Column]
        public string AlaisName { get; set; }
        /// <summary>
        /// Is_View is a string, not a bool, so callers compare text values.
        /// </summary>
        [lite.Column]
        public string Is_View { get; set; }
        [lite.Column]
        public string Notes { get; set; }
    }

}
