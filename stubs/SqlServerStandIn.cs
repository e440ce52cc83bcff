// Stand-in for CSLA's Csla.Data.ConnectionManager and for SQL Server, neither of which is here: the
// connection opens the SQLite database that the named connection string of the program's config file
// gives, whatever connection type is asked for, and lets the library's T-SQL run unchanged on it.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace Csla.Data
{
    public class ConnectionManager<C> : IDisposable where C : IDbConnection
    {
        private ConnectionManager(IDbConnection connection)
        {
            Connection = connection;
        }

        /// <summary>The open connection.</summary>
        public IDbConnection Connection { get; private set; }

        /// <summary>Opens the database of the connection string of that name in the program's config file.</summary>
        public static ConnectionManager<C> GetManager(string database)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[database];
            if (settings == null)
            {
                throw new ConfigurationErrorsException("No connection string named " + database + " in the program's config file");
            }
            SqlServerOnSqlite connection = new SqlServerOnSqlite(settings.ConnectionString);
            connection.Open();
            return new ConnectionManager<C>(connection);
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }

    /// <summary>
    /// A SQLite connection that answers as SQL Server does for the library: it offers the part of the
    /// catalog that BaseEntity.GetFKey reads (sysobjects, syscolumns, sysforeignkeys, OBJECT_NAME).
    /// </summary>
    internal class SqlServerOnSqlite : SqliteConnection
    {
        private const string Catalog = @"
create temp view if not exists sysobjects as
  select t.rowid as id, t.name as name, 'U' as xtype, 0 as parent_obj from main.sqlite_master t where t.type = 'table'
  union all
  select t.rowid * 1000 + f.id + 1, t.name || '_fk' || f.id, 'F', t.rowid
  from main.sqlite_master t join pragma_foreign_key_list(t.name) f on f.seq = 0 where t.type = 'table';
create temp view if not exists syscolumns as
  select t.rowid as id, c.name as name, c.cid + 1 as colid
  from main.sqlite_master t join pragma_table_info(t.name) c where t.type = 'table';
create temp view if not exists sysforeignkeys as
  select t.rowid * 1000 + f.id + 1 as constid, t.rowid as fkeyid, fc.cid + 1 as fkey, r.rowid as rkeyid, rc.cid + 1 as rkey
  from main.sqlite_master t join pragma_foreign_key_list(t.name) f
  join main.sqlite_master r on r.type = 'table' and r.name = f.""table"" collate nocase
  join pragma_table_info(t.name) fc on fc.name = f.""from""
  join pragma_table_info(r.name) rc on rc.name = f.""to""
  where t.type = 'table';";

        internal SqlServerOnSqlite(string connectionString)
            : base(connectionString)
        {
        }

        public override void Open()
        {
            base.Open();
            Dictionary<long, string> names = new Dictionary<long, string>();
            using (SqliteCommand command = base.CreateCommand())
            {
                command.CommandText = "select rowid, name from main.sqlite_master where type = 'table'";
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read()) names[reader.GetInt64(0)] = reader.GetString(1);
                }
                CreateFunction("OBJECT_NAME", (long id) => names.TryGetValue(id, out string name) ? name : null);
                command.CommandText = Catalog;
                command.ExecuteNonQuery();
            }
        }

        public override SqliteCommand CreateCommand()
        {
            return new TSqlCommand { Connection = this };
        }
    }

    /// <summary>
    /// Rewrites "select top N ..." to "select ... limit N", drops the "dbo." schema prefix, and writes
    /// Guid parameters as their text, which the given SQL compares with quoted keys.
    /// </summary>
    internal class TSqlCommand : SqliteCommand
    {
        private static readonly Regex Top = new Regex(@"^\s*select\s+top\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex Dbo = new Regex(@"\bdbo\.", RegexOptions.IgnoreCase);

        public override string CommandText
        {
            get { return base.CommandText; }
            set
            {
                string sql = Dbo.Replace(value ?? "", "");
                Match top = Top.Match(sql);
                base.CommandText = top.Success ? "select " + top.Groups[2].Value + " limit " + top.Groups[1].Value : sql;
            }
        }

        public override SqliteParameter CreateParameter()
        {
            return new GuidAsTextParameter();
        }

        private class GuidAsTextParameter : SqliteParameter
        {
            public override object Value
            {
                get { return base.Value; }
                set { base.Value = value is Guid ? value.ToString() : value; }
            }
        }
    }
}
