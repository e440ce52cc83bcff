/*
 * Custom attribute placed on entity classes to name their database table and key column, with
 * optional schema, identity column and child-type settings. Three constructors cover table plus
 * key, then adding schema, then adding both identity and schema. Values not passed keep their
 * initial state: empty strings for schema and identity, false for HasChild and null for
 * ChildProtypes. Usage such as [Table("Set_Entity","EntityId")] shows that the second argument
 * names the key column, in that case the property marked lite.PK.
 */
using System;

namespace BRARORIA.DBModule
{
    public class TableAttribute : Attribute
    {
        private bool _hasChild=false;
        private string _childProtypes;
        private string schema = string.Empty;
        private string tablename = string.Empty;
        private string guid = string.Empty;
        private string identity = string.Empty;

        /// <summary>
        /// The parameter and the property are both named Guid but hold a column name string, not a
        /// System.Guid value.
        /// </summary>
        public TableAttribute(string Table, string Guid)
        {
            this.tablename = Table;
            this.guid = Guid;
        }
        public TableAttribute(string Table, string Guid, string schema)
        {
            this.tablename = Table;
            this.guid = Guid;
            this.Schema = schema;
        }

        public bool HasChild
        {
            get
            {
                return _hasChild;
            }
            set
            {
                _hasChild = value;
            }
        }
        public string ChildProtypes
        {
            get
            {
                return _childProtypes;
            }
            set
            {
                _childProtypes = value;
            }
        }
        /// <summary>
        /// Sets Identity through the property but schema through the field; both routes store the
        /// value in the same way.
        /// </summary>
        public TableAttribute(string Table, string Guid, string Identity, string _Scheme)
        {
            this.tablename = Table;
            this.guid = Guid;
            this.Identity = Identity;
            this.schema = _Scheme;
        }

        public string TableName
        {
            get
            {
                return this.tablename;
            }
            set
            {
                this.tablename = value;
            }
        }
        public string Schema
        {
            get
            {
                return this.schema;
            }
            set
            {
                this.schema = value;
            }
        }


        public string Guid
        {
            get
            {
                return this.guid;
            }
            set
            {
                this.guid = value;
            }
        }

        public string Identity
        {
            get
            {
                return this.identity;
            }
            set
            {
                this.identity = value;
            }
        }
    }
}
