/*
 * Pairs a field name with a filter value typed as object. The value can therefore hold any type,
 * including null, and the class does no conversion or checking of it.
 */
using System.Data.SqlClient;
using Csla;
using BRARORIA.DBModule;

namespace BRARORIA.DBModule
{
    public class EntityKeyWord
    {
        private string _KeyWord;
        /// <summary>
        /// 字段名
        /// </summary>
        public string KeyWord
        {
            get { return _KeyWord; }
            set { _KeyWord = value; }
        }

        private object _value;
        /// <summary>
        /// 过滤条件的值
        /// </summary>
        public object value
        {
            get { return _value; }
            set { _value = value; }
        }
    }

}
