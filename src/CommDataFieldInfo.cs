/*
 * Pairs two strings, FieldName and CFieldName, on a BaseEntity subclass. Unlike the table entities
 * it carries no table attributes or column markers, so it maps to no table of its own.
 */
using System.Data.SqlClient;
using Csla;
using BRARORIA.DBModule;

namespace BRARORIA.DBModule
{
    /// <summary>
    /// 此为通用的描述类，描述Entity（十个核心表）、字段的描述，在Lambada查询和更新过程中会用到。
    /// </summary>
    public class CommDataFieldInfo:BaseEntity
    {
        private string _FieldName;
        private string _CFieldName;
        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }
        public string CFieldName
        {
            get { return _CFieldName; }
            set { _CFieldName = value; }
        }
    }
}
