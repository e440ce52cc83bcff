/*
 * An attribute that only stores four settable values with no logic or checks: a table name, a
 * read-only flag, a foreign-key name and an object-typed master key value. No AttributeUsage is
 * declared, so the attribute keeps the language defaults for targets and repetition. All four
 * values are null or false until set.
 */
using System;

using lite;

namespace BRARORIA.DBModule
{
    public class ChildAttribute : Attribute
    {
        private string _TableName;
        private bool _ReadOnly;
        private string _FKey;
        /// <summary>
        /// Because this is typed object, an attribute usage can only assign it a constant, a typeof
        /// expression or an array; any other value has to be set at runtime.
        /// </summary>
        private object _MasterKeyValue;

        public ChildAttribute()
        {
        }

        public string TableName
        {
            get
            {
                return _TableName;
            }
            set
            {
                _TableName = value;
            }
        }

        public bool ReadOnly
        {
            get
            {
                return _ReadOnly;
            }
            set
            {
                _ReadOnly = value;
            }
        }

        public string FKey
        {
            get
            {
                return _FKey;
            }
            set
            {
                _FKey = value;
            }
        }

        public object MasterKeyValue
        {
            get
            {
                return _MasterKeyValue;
            }
            set
            {
                _MasterKeyValue = value;
            }
        }
    }
}
