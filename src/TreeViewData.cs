/*
 * Carries the values for one entry: Key, ParentKey, Caption, Path, LCaption and DeptType. Unlike
 * the entities beside it, it has no base class, no mapping attributes and no Serializable
 * attribute, and it runs no logic of its own.
 */
using System;
using System.Data.SqlClient;
using BRARORIA.DBModule;
using OpenExpressApp.ORM;  

using lite;

namespace BRARORIA.DBModule
{
    public class TreeViewData
    {
        private Guid _key;
        private Guid _pkey;
        private string _Name;
        private string _Path;
        private int _DeptType;
        private string _LCaption;

        public Guid Key
        {
            get
            {
                return this._key;
            }
            set
            {
                this._key = value;
            }
        }

        /// <summary>
        /// ParentKey is backed by _pkey, not by a field named after the property.
        /// </summary>
        public Guid ParentKey
        {
            get
            {
                return this._pkey;
            }
            set
            {
                this._pkey = value;
            }
        }

        /// <summary>
        /// Caption reads and writes _Name, so the property and its field have different names;
        /// searching for Caption alone will not find the field.
        /// </summary>
        public string Caption
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
            }
        }

        public string Path
        {
            get
            {
                return this._Path;
            }
            set
            {
                this._Path = value;
            }
        }

        public string LCaption
        {
            get
            {
                return _LCaption;
            }

            set
            {
                _LCaption = value;
            }
        }

        public int DeptType
        {
            get
            {
                return _DeptType;
            }

            set
            {
                _DeptType = value;
            }
        }
        
    }
}
