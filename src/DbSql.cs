/*
 * Runs raw SQL text on a connection opened by the name in BaseEntity.ConnectionStringNames.
 * ExecuteQuery copies every row the reader returns into a new DataTable, whose columns take the
 * reader's names and field types. RunSqlCommand returns ExecuteNonQuery's count. Each call gets
 * and disposes its own connection manager, so nothing is kept between calls.
 */
using System.Data;
using System.Data.SqlClient;
using Csla.Data;
using BRARORIA.DBModule;

namespace BRARORIA.DAL.DBExtend
{
    /// <summary>
    /// 执行SQL语句，连接为 BaseEntity.ConnectionStringNames
    /// </summary>
    public class DbSql
    {
        /// <summary>
        /// 查询，返回 DataTable（没有行时也有列）
        /// </summary>
        public DataTable ExecuteQuery(string sql)
        {
            using (var ctx = ConnectionManager<SqlConnection>.GetManager(BaseEntity.ConnectionStringNames))
            using (IDbCommand cmd = ctx.Connection.CreateCommand())
            {
                // The text goes to the command unchanged, with no parameters, so any values must
                // already be written into the SQL.
                cmd.CommandText = sql;
                using (IDataReader reader = cmd.ExecuteReader())
                {
                    DataTable dt = new DataTable();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        dt.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                    }
                    // One buffer is reused for every row. Rows.Add copies its values into a new
                    // row, so refilling the buffer leaves earlier rows as they were.
                    object[] values = new object[reader.FieldCount];
                    while (reader.Read())
                    {
                        reader.GetValues(values);
                        dt.Rows.Add(values);
                    }
                    return dt;
                }
            }
        }

        /// <summary>
        /// 执行，返回影响的行数
        /// </summary>
        public int RunSqlCommand(string sql)
        {
            using (var ctx = ConnectionManager<SqlConnection>.GetManager(BaseEntity.ConnectionStringNames))
            using (IDbCommand cmd = ctx.Connection.CreateCommand())
            {
                cmd.CommandText = sql;
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
