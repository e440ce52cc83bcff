/*
 * Maps to Set_Query, keyed on EntityId, with six string properties: Left, Field, Operation, Value,
 * OrAnd and Right. Unlike the other entities, none of them carries a Column attribute.
 */
using System;
using OpenExpressApp.ORM;

using lite;


namespace BRARORIA.DBModule
{
    /// <summary>
    /// SysQuery 的摘要说明。
    /// </summary>

    //2017.4.26 使用Poco
    [Serializable]
    [Table("Set_Query", "EntityId")]
    [lite.Table(Name = "Set_Query")]
    public class SysQuery : BaseEntity
    {
        public string Left { get; set; }
        public string Field { get; set; }
        public string Operation { get; set; }
        public string Value { get; set; }
        public string OrAnd { get; set; }
        public string Right { get; set; }
    }
}
