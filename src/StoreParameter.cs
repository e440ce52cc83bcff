/*
 * Maps rows of the StoreParameter table in the dbo schema, with ORM key column ID, to three text
 * columns: DataType, DataValue and FieldName.
 */
using System;
using lite;
using OpenExpressApp.ORM;

namespace BRARORIA.DBModule
{
    /// <summary>
    /// StoreParameter 的摘要说明。
    /// </summary>
    [Serializable]
    [Table("StoreParameter", "ID")]
    [lite.Table(Name = "StoreParameter", Schema = "dbo")]
    public class StoreParameter: BaseEntity
    {
        [lite.Column]
        public string DataType { get; set; }

        [lite.Column]
        public string DataValue { get; set; }

        [lite.Column]
        public string FieldName { get; set; }
    }
}
