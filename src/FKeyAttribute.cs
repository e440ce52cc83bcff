/*
 * An attribute holding one settable string, FKeyFieldName, with no logic; the value stays null
 * unless the attribute usage assigns it.
 */
using System;

namespace BRARORIA.DBModule
{
    /// <summary>
    /// 定义从表记录到主表记录的字段的映射特性
    /// </summary>
    public class FKeyAttribute : Attribute
    {
        public FKeyAttribute()
        { }
        private string _FKeyFieldName;
        public string FKeyFieldName
        {
            get { return _FKeyFieldName; }
            set { _FKeyFieldName = value; }
        }
    }
}
