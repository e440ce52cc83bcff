/*
 * Wraps a DataTable and one current DataRow as an entity, so a table known only by name and key
 * column can use BaseEntity's table, key and delete helpers. The CreateDT overloads load a schema
 * or a row through DbSql and point DRow at its first row, adding a blank row when none came back.
 * SetValue and the indexer write into DRow, and GetFieldValueList reads it back. Key lookups are
 * delegated by reflection to a BaseBussnies object from the BRARORIA.BLL assembly. Enumeration
 * yields a new wrapper over the same table for each row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Collections;
using System.Reflection;
using BRARORIA.DAL.DBExtend;

namespace BRARORIA.DBModule
{
    /// <summary>
    /// DataTable 实体化
    /// </summary>
    public class DataTableBaseEntity : BaseEntity,IEnumerable, IEnumerator
    {
        public DataTableBaseEntity()
        {
            
        }

        public DataTableBaseEntity(DataRow row)
        {
            // DTable is taken from the row's own table, so the wrapper and the row stay
            // consistent.
            DRow = row;
           
            DTable = DRow.Table;
        }

        public DataTableBaseEntity(DataTable dt)
        {
            CreateDT(dt);
        }

        /// <summary>
        /// Afterwards DRow is always a row of DTable: the first existing row, or a new blank row
        /// added when the table is empty.
        /// </summary>
        public void CreateDT(DataTable dt)
        {
            DTable = dt;
            if (DTable.Rows.Count == 0)
            {
                DRow= dt.NewRow();
                DTable.Rows.Add(DRow);   
            }
            else
            {
                DRow = dt.Rows[0];
            }
        }


     

        /// <summary>
        /// Requires TableName and TableKey to be set first. The tableName argument only selects the
        /// Set_EditUIConfig rows; the select runs against TableName. Field names A and B with key
        /// Id give "Select top 0 A,B,Id from &lt;TableName&gt;", an empty schema that CreateDT
        /// fills with a blank row. If the config query returns null or no rows, DTable and
        /// IsSysAutoSave are left unchanged.
        /// </summary>
        public void CreateConfigDT(string tableName)
        {
            DbSql sql = new DbSql();
            DataTable dt = sql.ExecuteQuery("Select FieldName from Set_EditUIConfig where EntityName='" + EscapeSqlValue(tableName) + "' and IsSysAutoSave='Y'");
            if (dt == null)
            {
                return;
            }
            if (dt.Rows.Count == 0)
            {
                return;
            }
            string fields = string.Empty;
            foreach (DataRow dr in dt.Rows)
            {
                fields += dr.ItemArray[0].ToString() + ",";
            }
            fields += this.TableKey;
            DataTable NewDT = sql.ExecuteQuery("Select top 0 " + fields + " from " + TableName);
            CreateDT(NewDT);
            IsSysAutoSave = true;
        }

        public bool IsSysAutoSave { get; set; }

        public void CreateDT()
        {
            DbSql sql = new DbSql();
            // top 0 returns the full column schema with no rows, so CreateDT ends with one blank
            // row, ready for a new record.
            DataTable dt = sql.ExecuteQuery("Select top 0 * from " + TableName);
            CreateDT(dt);
        }


        public void CreateDT(string id)
        {
            DbSql sql = new DbSql();
            // Loads at most one row by key; if the id matches nothing, the result is the same
            // blank row as the schema-only case.
            DataTable dt = sql.ExecuteQuery("Select top 1 * from " + TableName + " where  " + this.TableKey + "='" + EscapeSqlValue(id) + "'");
            CreateDT(dt);
        }


        public bool Delete(string id)
        {
            DbSql sql = new DbSql();
            // Returns true when the count returned by RunSqlCommand is positive.
            int count = sql.RunSqlCommand("Delete from " + TableName + " where  " + this.TableKey + "='" + EscapeSqlValue(id) + "'");
            return count>0;
        }


        /// <summary>
        /// 判断是否GUID类型
        /// </summary>
        /// <returns></returns>
        public override string GetTableId()
        {
            // Replaces the attribute and TableKey lookup. Each call loads BRARORIA.BLL, constructs
            // BaseBussnies with this entity as the constructor argument and returns its GetGuids
            // result, or null if that result is not a string.
            Object t = CreateInstance("BRARORIA.BLL.Extend.BaseBussnies", "BRARORIA.BLL",new object[]{this});
            Type type = t.GetType();

            return type.InvokeMember("GetGuids", BindingFlags.InvokeMethod, null, t, null) as string;
        }

        /// <summary>
        /// 获取tableKey
        /// </summary>
        /// <returns></returns>
        public string[] GetKey()
        {
            // Same delegation as GetTableId, returning the string array from GetKey.
            Object t = CreateInstance("BRARORIA.BLL.Extend.BaseBussnies", "BRARORIA.BLL", new object[] { this });
            Type type = t.GetType();

            return type.InvokeMember("GetKey", BindingFlags.InvokeMethod, null, t, null) as string[];
        }

        private object CreateInstance(string TypeName, string AssemblyName)
        {
            System.Reflection.Assembly objAssembly = System.Reflection.Assembly.Load(AssemblyName);
            return CreateInstance(TypeName, objAssembly);
        }

        private object CreateInstance(string TypeName, string AssemblyName, object[] parms)
        {
            System.Reflection.Assembly objAssembly = System.Reflection.Assembly.Load(AssemblyName);
            return CreateInstance(TypeName, objAssembly,parms);
        }

        private object CreateInstance(string TypeName, System.Reflection.Assembly assembly)
        {
            try
            {
                // Tries the name as given first, then prefixed with the assembly's simple name;
                // for example, X in BRARORIA.BLL becomes BRARORIA.BLL.X.
                Type type = assembly.GetType(TypeName);
                if (type == null)
                {
                    type = assembly.GetType(assembly.GetName().Name + "." + TypeName);
                }

                return System.Activator.CreateInstance(type);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        private object CreateInstance(string TypeName, System.Reflection.Assembly assembly, object[] parms)
        {
            try
            {
                // Same two-step name lookup; parms are passed to the matching constructor.
                Type type = assembly.GetType(TypeName);
                if (type == null)
                {
                    type = assembly.GetType(assembly.GetName().Name + "." + TypeName);
                }

                return System.Activator.CreateInstance(type,parms);
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        /// <summary>
        /// 取得字段、值列表
        /// </summary>
        /// <returns></returns>
        public SortedDictionary<string, object> GetFieldValueList()
        {
            // The result is ordered by column name. Empty Guid cells (DBNull gives an empty
            // string) are set to Guid.Empty, and empty DateTime cells to 1900-01-01. These
            // defaults are written into DRow itself, not only into the returned list.
            SortedDictionary<string, object> valueList = new SortedDictionary<string, object>();
            for (int i = 0; i < DTable.Columns.Count; i++)
            {
                string column = DTable.Columns[i].ColumnName;

                string dataType = DTable.Columns[i].DataType.FullName;
                if (dataType == "System.Guid")
                {
                    if (DRow[column].ToString() == "")
                    {
                        DRow[column]=Guid.Empty;
                    }
                }
                
                if (dataType == "System.DateTime")
                {
                    if (DRow[column].ToString() == "")
                    {
                        DRow[column] = "1900-01-01";
                    }
                }

                valueList.Add(column, DRow[column]);
            }

            return valueList;
        }

        /// <summary>
        /// 获取字段类型
        /// </summary>
        public SortedDictionary<string, object> GetFiledList()
        {
            SortedDictionary<string, object> valueList = new SortedDictionary<string, object>();
            for (int i = 0; i < DTable.Columns.Count; i++)
            {
                string column = DTable.Columns[i].ColumnName;
                // Maps each column to its type's full name, for example "System.Int32", which is
                // the string SetValue(Dictionary) switches on.
                valueList.Add(column, DTable.Columns[i].DataType.ToString());
            }
            return valueList;
        }

        public Dictionary<string, object> FieldValue { get; set; }


        #region "属性"
        public string _SubRows { get; set; }

        /// <summary>
        /// 赋指定值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public virtual void SetValue(string key, object value)
        {
            // A null value is stored as DBNull.
            DRow[key] = value == null ? DBNull.Value : value;
        }
        /// <summary>
        /// 赋值按字段类型
        /// </summary>
        /// <param name="fieldValue"></param>
        public virtual void SetValue(Dictionary<string, object> fieldValue)
        {
            // Keys with no matching column are skipped. Each value is parsed according to its
            // column type, and a failed parse falls back to 0, false, 1900-01-01 or Guid.Empty.
            // For example, "abc" for an Int32 column stores 0. A null value makes ToString throw,
            // so it also takes the fallback. An empty string for a Guid column gets a new random
            // Guid. Other types pass through unchanged.
            SortedDictionary<string, object> fieldList = GetFiledList();
            foreach (KeyValuePair<string, object> field in fieldValue)
            {
                if (!fieldList.ContainsKey(field.Key)) continue;

                string dataType = fieldList[field.Key] as string;

                object value = field.Value;
                switch (dataType)
                {
                    case "System.String":
                        value = field.Value;
                        break;
                    case "System.Decimal":
                        try
                        {
                            value = decimal.Parse(field.Value.ToString());
                        }
                        catch
                        {
                            value = 0d;
                        }
                        break;
                    case "System.Int32":
                        try
                        {
                            value = int.Parse(field.Value.ToString());
                        }
                        catch
                        {
                            value = 0;
                        }
                        break;
                    case "System.Int16":
                        try
                        {
                            value = short.Parse(field.Value.ToString());
                        }
                        catch
                        {
                            value = 0;
                        }
                        break;
                    case "System.DateTime":
                        try
                        {
                            value = DateTime.Parse(field.Value.ToString());
                        }
                        catch
                        {
                            value = DateTime.Parse("1900-01-01");
                        }
                        break;
                    case "System.Guid":
                        try
                        {
                            if (field.Value as string == "")
                            {
                                value = Guid.NewGuid();
                            }
                            else
                            {
                                value = Guid.Parse(field.Value.ToString());
                            }
                        }
                        catch
                        {
                            value = System.Guid.Empty;
                        }
                        break;
                    case "System.Int64":
                        try
                        {
                            value = long.Parse(field.Value.ToString());
                        }
                        catch
                        {
                            value = 0d;
                        }
                        break;
                    case "System.Boolean":
                        try
                        {
                            value = bool.Parse(field.Value.ToString());
                        }
                        catch
                        {
                            value = false;
                        }
                        break;
                    case "System.Double":
                        try
                        {
                            value = double.Parse(field.Value.ToString());
                        }
                        catch
                        {
                            value = 0;
                        }
                        break;
                    default:
                        break;
                }
                this.SetValue(field.Key, value);

            }
        }

        /// <summary>
        /// 类取值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public object this[string key]
        {
            get
            {
                // Reads from DRow. An unknown column name already makes the DataRow indexer throw.
                if (DRow[key] == null)
                {
                    throw new Exception("不存在列名:"+key);
                }
                return DRow[key];
            }
            set
            {
                // This is a reference comparison, so a boxed value equal to the current one is
                // still written. A null value is stored as DBNull.
                if (DRow[key] != value)
                {
                    DRow[key] = value == null ? DBNull.Value : value;
                }

            }
        }

        public string EntityJson { get; set; }
        /// <summary>
        /// 实体
        /// </summary>
        public DataTable DTable { get; set; }


        public void AddColums(string field,string dataType)
        {
            // Maps short type names to CLR column types; for example, "number" becomes Double, and
            // any unknown name becomes String.
            switch (dataType)
            {
                case "string":
                    DTable.Columns.Add(field, Type.GetType("System.String"));
                    break;
                case "guid":
                    DTable.Columns.Add(field, Type.GetType("System.Guid"));
                    break;
                case "datetime":
                    DTable.Columns.Add(field, Type.GetType("System.DateTime"));
                    break;
                case "int":
                    DTable.Columns.Add(field, Type.GetType("System.Int32"));
                    break;
                case "long":
                    DTable.Columns.Add(field, Type.GetType("System.Int64"));
                    break;
                case "bool":
                    DTable.Columns.Add(field, Type.GetType("System.Boolean"));
                    break;
                case "number":
                    DTable.Columns.Add(field, Type.GetType("System.Double"));
                    break;
                default:
                    DTable.Columns.Add(field, Type.GetType("System.String"));
                    break;
            }
        }


        /// <summary>
        /// 创建table
        /// </summary>
        /// <returns></returns>
        public DataTable DataTableNew()
        {
            return new DataTable();
        }

        public string TableKey { get; set; }

        public string KeyType { get; set; }

        /// <summary>
        /// 表格的名称
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// 表格的主码
        /// </summary>
        public Guid TableGuidKey
        {
            get
            {
                // A key containing a hyphen is parsed as a Guid; otherwise each call returns a new
                // random Guid.
                string key = GetTableIdValue();
                if (key.IndexOf("-") > -1)
                {
                    return Guid.Parse(key);
                }
                return Guid.NewGuid();
            }
        }

        public int TableIntKey
        {
            get
            {
                // A key without a hyphen is parsed as an int, so it must be an integer string; a
                // Guid-style key gives 0.
                string key = GetTableIdValue();
                if (key.IndexOf("-") < 0)
                {
                    return int.Parse(key);
                }
                return 0;
            }
        }

        /// <summary>
        /// 获取行号
        /// </summary>
        public int Count
        {
            get
            {
                return DTable == null ? 0 : DTable.Rows.Count;
            }
        }
        #endregion

        #region IEnumerable

        public IEnumerator GetEnumerator()
        {
            // A fresh wrapper with its own position (-1) shares DTable, so separate enumerations
            // do not disturb each other.
            return new DataTableBaseEntity { DTable = DTable };
        }

        #endregion

        #region IEnumerator

        public object Current
        {
            get
            {
                // Each access builds a new wrapper for the current row. Writes through it change
                // the shared DataRow.
                return new DataTableBaseEntity(DTable.Rows[_Current]);
            }
        }

        public bool MoveNext()
        {
            // Advances until the last row. At the end it resets to -1 and returns false, so a
            // further MoveNext starts from the first row again; two rows give positions 0, 1 and
            // then false.
            if (_Current < DTable.Rows.Count - 1 && DTable.Rows.Count >= 1)
            {
                _Current = _Current + 1;
                return true;
            }
            else
            {
                _Current = -1;
                return false;
            }
        }

        public void Reset()
        {
            _Current = -1;
        }
        /// <summary>
        /// The enumeration position; -1 means before the first row.
        /// </summary>
        public int _Current = -1;

        /// <summary>
        /// The row that SetValue, the indexer, GetFieldValueList and BaseEntity.GetTableIdValue
        /// read and write.
        /// </summary>
        public DataRow DRow { get; set; }
        #endregion
    }     // class
}
