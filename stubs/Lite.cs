// Stand-in for the "lite" ORM (namespace lite), which no registry serves here: attributes that map a
// class to a table, and an IDb that writes parameterized SQL from them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Stubs;

namespace lite
{
    /// <summary>The table of a class: Name, else the class name; Schema before it when given.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        public string Name { get; set; }

        public string Schema { get; set; }
    }

    /// <summary>The column of a property or field: Name, else the member's name.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ColumnAttribute : Attribute
    {
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class PKAttribute : Attribute
    {
    }

    public interface IQuery
    {
        Constraint Constrain(string column);
    }

    public class Constraint
    {
        private readonly Query _query;
        private readonly string _column;

        internal Constraint(Query query, string column)
        {
            _query = query;
            _column = column;
        }

        public IQuery Equal(object value)
        {
            _query.Conditions.Add(new KeyValuePair<string, object>(_column, value));
            return _query;
        }
    }

    internal class Query : IQuery
    {
        internal readonly List<KeyValuePair<string, object>> Conditions = new List<KeyValuePair<string, object>>();

        public Constraint Constrain(string column)
        {
            return new Constraint(this, column);
        }
    }

    public interface IDb
    {
        IQuery Query();
        IList<T> Select<T>(IQuery query);
        IList Select(Type type, IQuery query);
        int Insert(object item);
        int Update(object item);
        int Delete(object item);
        int Delete(Type type, IQuery query);
    }

    internal class Db : IDb
    {
        private readonly IDbConnection _connection;

        internal Db(IDbConnection connection)
        {
            _connection = connection;
        }

        public IQuery Query()
        {
            return new Query();
        }

        public IList<T> Select<T>(IQuery query)
        {
            return Select(typeof(T), query).Cast<T>().ToList();
        }

        public IList Select(Type type, IQuery query)
        {
            List<Column> columns = Columns(type);
            IList result = new List<object>();
            using (IDbCommand command = Command(type, "select " + string.Join(", ", columns.Select(c => "[" + c.Name + "]")) + " from " + TableName(type), ((Query)query).Conditions))
            using (IDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    object item = Activator.CreateInstance(type, true);
                    for (int i = 0; i < columns.Count; i++)
                    {
                        columns[i].SetValue(item, ValueConversion.To(reader.GetValue(i), columns[i].Type));
                    }
                    result.Add(item);
                }
            }
            return result;
        }

        public int Insert(object item)
        {
            List<Column> columns = Columns(item.GetType());
            string sql = "insert into " + TableName(item.GetType()) + " (" + string.Join(", ", columns.Select(c => "[" + c.Name + "]"))
                + ") values (" + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
            return Execute(sql, columns.Select(c => c.GetValue(item)));
        }

        public int Update(object item)
        {
            List<Column> columns = Columns(item.GetType());
            List<Column> values = columns.Where(c => !c.IsKey).ToList();
            List<Column> keys = Keys(item.GetType(), columns);
            string sql = "update " + TableName(item.GetType()) + " set " + string.Join(", ", values.Select((c, i) => "[" + c.Name + "] = @p" + i))
                + " where " + string.Join(" and ", keys.Select((c, i) => "[" + c.Name + "] = @p" + (values.Count + i)));
            return Execute(sql, values.Concat(keys).Select(c => c.GetValue(item)));
        }

        public int Delete(object item)
        {
            List<Column> keys = Keys(item.GetType(), Columns(item.GetType()));
            string sql = "delete from " + TableName(item.GetType()) + " where " + string.Join(" and ", keys.Select((c, i) => "[" + c.Name + "] = @p" + i));
            return Execute(sql, keys.Select(c => c.GetValue(item)));
        }

        public int Delete(Type type, IQuery query)
        {
            using (IDbCommand command = Command(type, "delete from " + TableName(type), ((Query)query).Conditions))
            {
                return command.ExecuteNonQuery();
            }
        }

        private IDbCommand Command(Type type, string sql, List<KeyValuePair<string, object>> conditions)
        {
            if (conditions.Count > 0)
            {
                sql += " where " + string.Join(" and ", conditions.Select((c, i) => "[" + c.Key + "] = @p" + i));
            }
            return NewCommand(sql, conditions.Select(c => c.Value));
        }

        private int Execute(string sql, IEnumerable<object> values)
        {
            using (IDbCommand command = NewCommand(sql, values))
            {
                return command.ExecuteNonQuery();
            }
        }

        private IDbCommand NewCommand(string sql, IEnumerable<object> values)
        {
            IDbCommand command = _connection.CreateCommand();
            command.CommandText = sql;
            int i = 0;
            foreach (object value in values)
            {
                IDbDataParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@p" + i++;
                parameter.Value = value ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        private static string TableName(Type type)
        {
            TableAttribute table = type.GetCustomAttribute<TableAttribute>(true);
            string name = table == null || string.IsNullOrEmpty(table.Name) ? type.Name : table.Name;
            return table == null || string.IsNullOrEmpty(table.Schema) ? name : table.Schema + "." + name;
        }

        private static List<Column> Keys(Type type, List<Column> columns)
        {
            List<Column> keys = columns.Where(c => c.IsKey).ToList();
            if (keys.Count == 0)
            {
                throw new InvalidOperationException(type.Name + " has no [PK] member");
            }
            return keys;
        }

        private static List<Column> Columns(Type type)
        {
            return type.GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(m => m.IsDefined(typeof(ColumnAttribute), true))
                .Select(m => new Column(m))
                .ToList();
        }

        private class Column
        {
            private readonly MemberInfo _member;

            internal Column(MemberInfo member)
            {
                _member = member;
                string name = member.GetCustomAttribute<ColumnAttribute>(true).Name;
                Name = string.IsNullOrEmpty(name) ? member.Name : name;
                IsKey = member.IsDefined(typeof(PKAttribute), true);
                Type = member is PropertyInfo ? ((PropertyInfo)member).PropertyType : ((FieldInfo)member).FieldType;
            }

            internal string Name { get; private set; }

            internal bool IsKey { get; private set; }

            internal Type Type { get; private set; }

            internal object GetValue(object item)
            {
                return _member is PropertyInfo ? ((PropertyInfo)_member).GetValue(item, null) : ((FieldInfo)_member).GetValue(item);
            }

            internal void SetValue(object item, object value)
            {
                if (_member is PropertyInfo) ((PropertyInfo)_member).SetValue(item, value, null);
                else ((FieldInfo)_member).SetValue(item, value);
            }
        }
    }
}
