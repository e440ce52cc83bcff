/*
 * Maps entity classes to database tables and rows on top of the CSLA business base. The table
 * name, key column and identity column come from a TableAttribute on the concrete type, or from
 * TableName and TableKey when the entity is a DataTableBaseEntity; key values, IsGuid and deletes
 * build on these lookups. The query helpers build SQL text, run it through DbSql and pass the
 * resulting DataTable to DatatableToObject, which creates one instance per row and copies the
 * columns that share a property's name. Insert, update and delete run through the data-portal
 * methods, which open a connection chosen by the DataType app setting and hand the entity to the
 * DbFactory database object.
 */
using System;
using System.Collections.Generic;
using Csla;
using System.Data;
using System.Reflection;
using BRARORIA.DAL.DBExtend;
using OpenExpressApp.ORM;
using System.Data.SqlClient;
using System.Data.OleDb;
using Csla.Data;
using System.Text;


namespace BRARORIA.DBModule
{
    /// <summary>
    /// 实体基类，
    /// <para>
    /// 他具有如下的功能：
    /// 表的名称获取，由 TableAttribute 特性（Attribute） 决定。 请查看该特性。
    /// 
    /// 序列化，反序列化
    /// 实体的相等比较（Equals）
    /// </para>
    /// </summary>
    [Serializable]
    public class BaseEntity : BusinessBase<BaseEntity>
    {                 
        /// <summary>
        /// Connection string name that GetConnectionManager passes for both the SqlServer and the
        /// Oracle branch.
        /// </summary>
        public const string ConnectionStringNames = "ConnString" ;
        public int RowNumber { get; set; }

        /// <summary>
        /// Creates a new instance of the runtime type through its parameterless constructor, then
        /// copies each readable and writable property whose value is non-null and whose type does
        /// not implement ICollection. Collection-typed properties, such as the SubList dictionary,
        /// stay at their default in the copy. Values are assigned directly, so properties of
        /// reference type point to the same objects in the original and in the clone.
        /// </summary>
        public virtual BaseEntity Clone()
        {
            Type type = this.GetType();
            BaseEntity obj = (BaseEntity)Activator.CreateInstance(type);
            PropertyInfo[] propertyInfos = this.GetType().GetProperties();
            foreach (PropertyInfo property in propertyInfos)
            {
                PropertyInfo pf = type.GetProperty(property.Name);
                if (pf == null) continue;
                if (pf.CanWrite && pf.CanRead)
                {
                    Object obj_value = pf.GetValue(this, null);
                    if (obj_value == null) continue;
                    // The interface is looked up by its full name, ignoring case; a non-null
                    // result means the property holds a collection, so it is not copied.
                    if (pf.PropertyType.GetInterface(typeof(System.Collections.ICollection).ToString(), true) == null)
                    {
                        // 不处理集合
                        pf.SetValue(obj, obj_value, null);
                    }
                }
            }
            return obj;
        }

        // 所有增加的字表实体
        public Dictionary<string, IList<BaseEntity>> _SubList;
        public Dictionary<string, IList<BaseEntity>> SubList
        {
            get { return _SubList; }
            set { _SubList = value; }
        }
        /// <summary>
        /// SQL语句查询。
        /// </summary>
        public IList<T> GetChilds<T>(string tablename, string FKey, Guid FKeyValue) where T : BaseEntity
        {
            DbSql sql = new DbSql();
            // The Guid is written with its default hyphenated format inside quotes, giving for
            // example: select * from Orders where OrderId='<guid>'.
            string strSql = "select * from " + tablename + " where " + FKey + "='" + FKeyValue + "'";
            System.Data.DataTable dt = sql.ExecuteQuery(strSql);
            // Returns null, not an empty list, when nothing matches, because DatatableToObject
            // returns null for a table with no rows.
            return DatatableToObject<T>(dt);
        }
        /// <summary>
        /// SQL语句查询。
        /// </summary>
        /// <returns></returns>
        public IList<T> GetChilds<T>(string tablename, string condition) where T : BaseEntity
        {
            DbSql sql = new DbSql();
            // The condition is appended verbatim after "where", so the caller must pass a complete
            // predicate, for example LibType='e'.
            string strSql = "select * from " + tablename + " where " + condition;
            System.Data.DataTable dt = sql.ExecuteQuery(strSql);
            return DatatableToObject<T>(dt);
        }
         /// <summary>
        /// 获取列表
        /// </summary>
        public static IList<T> GetList<T>(string tablename, string condition) where T : BaseEntity
        {
            // Static form of the same query, so it can run without an entity instance;
            // DatatableToObject(dt, EntityName) uses it to read SysLib.
            DbSql sql = new DbSql();
            string strSql = "select * from " + tablename + " where " + condition;
            System.Data.DataTable dt = sql.ExecuteQuery(strSql);
            return DatatableToObject<T>(dt);
        }
        /// <summary>
        /// 获取列表
        /// </summary>
        public IList<SysTableFKey> GetFKey(string Table)
        {

            // Reads the SQL Server catalog tables. t1 lists the referencing column of each
            // foreign-key constraint (xtype 'F') whose parent object is the table. t2 lists the
            // referenced table and column for the same constraints. Joining the two on the
            // constraint id yields one row per key column: FieldName, FKTableName and FKFieldName.
            string strSql = string.Format(@"select t1.name as FieldName, t2.rtableName as FKTableName,
            t2.name as FKFieldName from (select col.name, f.constid as temp  from syscolumns col,sysforeignkeys f  where f.fkeyid=col.id  and f.fkey=col.colid  and f.constid in  
            ( select distinct(id)     from sysobjects    where OBJECT_NAME(parent_obj)='{0}'
                and xtype='F'   )  ) as t1 , (
            select OBJECT_NAME(f.rkeyid) as rtableName,col.name, f.constid as temp  from 
            syscolumns col,sysforeignkeys f  
            where f.rkeyid=col.id  and f.rkey=col.colid  
            and f.constid in  ( select distinct(id)    from sysobjects   
             where OBJECT_NAME(parent_obj)='{0}'    and xtype='F'  ) )
             as t2 where t1.temp=t2.temp", EscapeSqlValue(Table));
            DbSql sql = new DbSql();
            System.Data.DataTable dt = sql.ExecuteQuery(strSql);
            return DatatableToObject<SysTableFKey>(dt);
        }
        public IList<SysTableFKey> GetFKey2(string Table)
        {

            // Reads the same three columns from the SysMasterDetailRelation table, keyed by
            // ObjectName.
            string strSql = string.Format(@"select FieldName, FKTableName, FKFieldName 
                                                from dbo.SysMasterDetailRelation 
                                                where ObjectName='{0}'", EscapeSqlValue(Table));
            DbSql sql = new DbSql();
            System.Data.DataTable dt = sql.ExecuteQuery(strSql);
            return DatatableToObject<SysTableFKey>(dt);
        }

        public IList<SysTableFKey> GetFKey()
        {
            // The fallback to GetFKey2 runs only when the catalog query finds no foreign keys,
            // because that is when DatatableToObject returns null. If both sources are empty, the
            // result is still null.
            IList<SysTableFKey> keys  = GetFKey(GetTableName());
            if (keys == null)
            {
                keys = GetFKey2(GetTableName());
            }
            return keys;
        }

        /// <summary>
        /// 转义SQL字符串值中的单引号
        /// </summary>
        protected static string EscapeSqlValue(string value)
        {
            // Doubles every single quote so the value can sit inside a '...' SQL literal; for
            // example, O'Neil becomes O''Neil. A null input stays null, and string.Format renders
            // it as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }


        /// <summary>
        /// 获取主表对应的字表
        /// </summary>
        public IList<BaseEntity> GetMasterChilds<T>(string tablename, string condition) where T : BaseEntity
        {
            // Runs the same query as GetChilds but widens the result to IList<BaseEntity>. Through
            // the ?? below, it returns an empty list instead of null when no rows match.
            DbSql sql = new DbSql();
            string strSql = "select * from " + tablename + " where " + condition;
            System.Data.DataTable dt = sql.ExecuteQuery(strSql);
            IList<T> Tlist = DatatableToObject<T>(dt);
            IList<BaseEntity> list = new List<BaseEntity>();
            foreach (T m in Tlist ?? new List<T>())
            {
                list.Add(m);
            }
            return list;
        }

        /// <summary>
        /// 从DataTable 转换为类 Object ,把对象的属性名 ， 和 数据库列名相同即可自动赋值
        /// </summary>
        public static IList<T> DatatableToObject<T>(System.Data.DataTable dt) where T : BaseEntity
        {
            // An empty table gives null, not an empty list, so callers must check for null.
            if (dt.Rows.Count == 0) return null;

            // This instance exists only to read the runtime type and its public properties once,
            // before the row loop.
            T t = Activator.CreateInstance<T>();
            Type type = t.GetType();

            PropertyInfo[] properties = type.GetProperties();

            IList<T> result = new List<T>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each row gets a fresh entity, created by the type's full name from the type's
                // own assembly.
                T entity = Assembly.GetAssembly(type).CreateInstance(type.ToString()) as T;
                
                foreach (var property in properties)
                {
                    // Properties whose names start with iSun_, such as iSun_Selected and
                    // iSun_IsNew, are never filled from data.
                    if (property.Name.IndexOf("iSun_") == 0)
                    {
                        continue;
                    }
                    try
                    {
                        // The cell is handed to SetPropertyValue as a string, so DBNull becomes an
                        // empty string. If there is no column with the property's name, dt.Columns
                        // returns null and reading Ordinal throws. That exception, like any
                        // failure inside SetPropertyValue, is swallowed, and the property keeps
                        // its default.
                        entity.SetPropertyValue(property.Name, dt.Rows[i].ItemArray[dt.Columns[property.Name].Ordinal].ToString());
                    }
                    catch (Exception)
                    {
                    }
                }
                result.Add(entity);
            }
            return result;
        }
        public void SetFieldValue(BaseEntity obj, string p, object v)
        {
            // Row-backed entities receive the value in their DataRow column named p; all others go
            // through SetPropertyValue.
            if (obj is DataTableBaseEntity)
            {
                 ((DataTableBaseEntity)obj).SetValue(p, v);
            }
            else
            {
                obj.SetPropertyValue(p, v);
            }
           
        }

        /// <summary>
        /// Resolves the entity type by name at run time rather than by a generic argument.
        /// Otherwise it fills rows exactly like the generic overload, including returning null for
        /// an empty table.
        /// </summary>
        public IList<BaseEntity> DatatableToObject(System.Data.DataTable dt, string EntityName) 
        {
            if (dt.Rows.Count == 0) return null;
            
            // Candidate assemblies are the SysLib rows whose LibType is 'e'.
            IList<SysLib> libList=GetList<SysLib>("SysLib", "LibType='e'");
            BaseEntity model = null;
            
            Type type = null;

            foreach (SysLib lib in libList) 
            {
                try
                {
                    // Tries to create LibName.EntityName in each library and ignores failures. The
                    // loop does not stop at a match, so the last library that resolves the name
                    // decides the type.
                    type = Activator.CreateInstance(lib.LibName, lib.LibName + "." + EntityName).Unwrap().GetType();
                    model = Assembly.GetAssembly(type).CreateInstance(type.ToString()) as BaseEntity;
                }
                catch { }
            }

            PropertyInfo[] properties = type.GetProperties();

            IList<BaseEntity> result = new List<BaseEntity>();
            BaseEntity entity;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                entity = Assembly.GetAssembly(type).CreateInstance(type.ToString()) as BaseEntity;
                
                foreach (var property in properties)
                {
                    if (property.Name.IndexOf("iSun_") == 0)
                    {
                        continue;
                    }
                    try
                    {
                        // Copies cells the same way as the generic overload: string values, iSun_
                        // properties skipped, errors swallowed.
                        entity.SetPropertyValue(property.Name, dt.Rows[i].ItemArray[dt.Columns[property.Name].Ordinal].ToString());
                    }
                    catch (Exception)
                    {
                    }
                }
                result.Add(entity);
            }
            return result;
        }


        public virtual void ClearData(BaseEntity AObject, bool SetToNull)
        {
            if (SetToNull)
            {
                AObject = null;
            }
        }

        /// <summary>
        /// 验证数据是否符合要求，返回值为空时，表示符合要求，如果不为空，则返回需要显示给客户先的消息
        /// </summary> 
        public virtual string CheckData()
        {
            // An empty string means the data passes; overrides return the message to show to the
            // user.
            return "";
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        ///  检查对象是否相等
        /// </summary>
        public bool Equals(BaseEntity obj)
        {

            // A null argument is delegated to the base comparison.
            if (obj == null) return base.Equals(obj);
            // Only objects of exactly the same runtime type can be equal; a subclass instance
            // never equals a base instance.
            if (obj.GetType() != this.GetType()) return false;

            // 取得本对象的 Type 对象
            Type myType = this.GetType();
            // 取得 TableAttribute 对象
            object[] objArr = myType.GetCustomAttributes(typeof(TableAttribute), true);
            //  如果没有 TableAttribute 对象， 则不相等
            if (objArr.Length == 0) return false;
            // 取得该对象的全部属性
            PropertyInfo[] PInfo = this.GetType().GetProperties();
            // 遍历所有的属性进行比较
            foreach (PropertyInfo props in PInfo)
            {
                // Compares every public property, inherited ones included, with the value's own
                // Equals. Two nulls count as a match, and one null against a value does not.
                PropertyInfo myProperty = myType.GetProperty(props.Name);

                Object myValue = myProperty.GetValue(this, null);
                Object RightValue = myProperty.GetValue(obj, null);
                //容许null值比较
                if (myValue == null && RightValue != null || myValue != null && RightValue == null)
                    return false;

                if (myValue != null)
                {
                    if (!myValue.Equals(RightValue)) return false;
                }
            }

            return true;
        }


        /// <summary>
        /// 获取当前 BaseEntity 的表格名称
        /// </summary>
        public string GetTableName()
        {
            // Row-backed entities use their TableName property. Other entities use the first
            // TableAttribute found, or an empty string when the type has none.
            if (this is DataTableBaseEntity)
            {
                DataTableBaseEntity Entity = this as DataTableBaseEntity;
                return Entity.TableName;
            }
            else
            {
                Type myType = this.GetType();
                object[] objs = myType.GetCustomAttributes(true);
                foreach (Attribute attr in objs)
                {
                    TableAttribute tAttr = attr as TableAttribute;
                    if (null != tAttr)
                    {
                        return tAttr.TableName;
                    }
                }
                return "";
            }
        }

        /// <summary>
        /// 获取表格的ID 字段名称
        /// </summary>
        /// <returns></returns>
        public virtual string GetTableId()
        {
            if (this is DataTableBaseEntity)
            {
                DataTableBaseEntity Entity = this as DataTableBaseEntity;
                return Entity.TableKey;
            }
            else
            {
                // Returns the attribute's Guid member as the key column name, or an empty string
                // when there is no TableAttribute.
                Type myType = this.GetType();
                object[] objs = myType.GetCustomAttributes(true);
                foreach (Attribute attr in objs)
                {
                    TableAttribute tAttr = attr as TableAttribute;
                    if (null != tAttr)
                    {
                        return tAttr.Guid;
                    }
                }
                return "";
            }

        }

        /// <summary>
        /// 获取当前 BaseEntity ID 字段的值
        /// </summary>
        /// <returns></returns>
        public virtual string GetTableIdValue()
        {
            if (this is DataTableBaseEntity)
            {
                DataTableBaseEntity Entity = this as DataTableBaseEntity;
                // For row-backed entities, the value is read from the TableKey column of DRow; a
                // DBNull cell gives an empty string through ToString.
                if (Entity.DRow[Entity.TableKey] == null)
                {
                    return Guid.Empty.ToString();
                }
                else return Entity.DRow[Entity.TableKey].ToString();
            }
            else
            {
                // 取得本对象的 Type 对象
                Type myType = this.GetType();
                // 取得 ID 属性的值
                string PropertyName = GetTableId();    //取得作为Guid 属性
                // Reads the property named by GetTableId through reflection. Convert.ToString
                // turns a null value into an empty string.
                PropertyInfo GuidProp = myType.GetProperty(PropertyName);
                object obj = GuidProp.GetValue(this, null);

                return System.Convert.ToString(obj);
            }
        }

        /// <summary>
        /// 获取自增号的字段名称
        /// </summary>
        /// <returns></returns>
        public string GetTableIdentity()
        {
            // Returns the identity (auto-increment) column named in TableAttribute, or an empty
            // string. There is no DataTableBaseEntity branch here.
            Type myType = this.GetType();
            object[] objs = myType.GetCustomAttributes(true);
            foreach (Attribute attr in objs)
            {
                TableAttribute tAttr = attr as TableAttribute;
                if (null != tAttr)
                {
                    return tAttr.Identity;
                }
            }
            return "";
        }

        #region 属性



        /// <summary>
        /// 实体 Object 的状态
        /// </summary>
        public WorkState BaseEntityState { get; set; }

        /// <summary>
        /// 判断 实体 Object 采用的Guid = T 否则为 123 自增型
        /// </summary>
        public bool IsGuid
        {
            get
            {
                // True whenever a key column name is known, whatever that column's actual type.
                return GetTableId() != "";
            }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        public virtual bool iSun_Selected { get; set; }

        public bool iSun_IsNew { get; set; }

        /// <summary>
        /// 明细Object
        /// </summary>
        public virtual string DetailObject { get; set; }

        #endregion
        #region IComparable 成员

        /// <summary>
        /// 比较对象
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // This is not an ordering: null gives -1, an Equals match gives 0, and everything else
            // gives 1, so it cannot sort.
            if (obj == null) return -1;
            if (this.Equals(obj as BaseEntity)) return 0;
            return 1;
        }

        #endregion

        /// <summary>
        /// 做数据检查
        /// </summary>
        [RunLocal]
        protected virtual void DataPortal_Create()
        {
            // RunLocal keeps this on the calling side; creating an entity only runs the validation
            // rules, with no database access.
            ValidationRules.CheckRules();
        }


        public virtual string GetDataCheckMessage()
        {
            StringBuilder returnvalue = new StringBuilder("");
            // Joins the broken-rule descriptions, each followed by "\n<br>", so the text breaks
            // lines both as plain text and as HTML; with no broken rules it returns an empty
            // string.
            if (this.BrokenRulesCollection.Count > 0)
            {
                foreach (Csla.Validation.BrokenRule rule in this.BrokenRulesCollection)
                {
                    returnvalue.Append(rule.Description + "\n<br>");

                }
            }
            return returnvalue.ToString();
        }

        /// <summary>
        /// 获取数据。
        /// </summary>
        /// <param name="id"></param>
        protected virtual void DataPortal_Fetch(object id)
        {
             base.DataPortal_Fetch(id);
        }



        /// <summary>
        /// 插入
        /// </summary> 
        protected virtual void DataPortal_Insert()
        {
            // Gets the connection, wraps it in the DbFactory database object and inserts this
            // entity. FieldManager.UpdateChildren then saves the CSLA child objects. The using
            // block disposes the connection afterwards.
            using (var conn = GetConnectionManager())
            {
                var db = DbFactory.Instance.GetDb(conn);
                db.Insert(this);

                FieldManager.UpdateChildren(this);
            }
        }
        /// <summary>
        /// 更新
        /// </summary> 
        protected virtual void DataPortal_Update()
        {
            using (var conn = GetConnectionManager())
            {
                var db = DbFactory.Instance.GetDb(conn);
                // Same sequence as insert: the row is updated first, and child objects are saved
                // afterwards on the same connection.
                db.Update(this);

                FieldManager.UpdateChildren(this);
            }
        }

        #region IBaseEntityEx 成员
        /// <summary>
        /// 批量保存
        /// </summary>
        public virtual void DataPortal_BatchSave()
        {
        }

        /// <summary>
        /// 通过ID获取实体信息
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public virtual BaseEntity GetEntityByID(BaseEntity entity, string ID)
        {
            using (var conn = GetConnectionManager())
            {
                var db = DbFactory.Instance.GetDb(conn);
                var query = db.Query();
                // Filters on the given entity's key column equal to ID. It returns the first
                // match, or null when there is none.
                query.Constrain(entity.GetTableId()).Equal(ID);
                var list = db.Select(entity.GetType(), query);
                if (list.Count > 0)
                {
                    return list[0] as BaseEntity;
                }
                else
                {
                    return null;
                }
            }
        }


        #endregion

        /// <summary>
        /// 执行删除。
        /// </summary>
        protected override void DataPortal_DeleteSelf()
        {
            // Deletes by this entity's own key value, passed as a string.
            this.DataPortal_Delete(this.GetTableIdValue());
        }
        /// <summary>
        /// 按主键值删除。
        /// </summary>
        protected override void DataPortal_Delete(object criteria)
        {
            using (var conn = GetConnectionManager())
            {
                var db = DbFactory.Instance.GetDb(conn);
                var query = db.Query();
                // The criteria value is compared against the key column of this entity's type.
                query.Constrain(GetTableId()).Equal(criteria);
                db.Delete(this.GetType(), query);
            }
        }
        /// <summary>
        /// 执行删除。
        /// </summary>
        protected virtual void DataPortal_Delete()
        {
            using (var conn = GetConnectionManager())
            {
                var db = DbFactory.Instance.GetDb(conn);
                // Passes the whole entity to the database object instead of a key filter.
                db.Delete(this);
            }
        }
        /// <summary>
        /// 执行保存
        /// </summary>
        public virtual void Insert()
        {
            // These public wrappers call the data-portal methods directly in the current process.
            this.DataPortal_Insert();
        }

        /// <summary>
        /// 执行保存
        /// </summary>
        public virtual void Update()
        {
            this.DataPortal_Update();
        }

        /// <summary>
        /// 执行删除
        /// </summary>
        public virtual void Delete()
        {
            this.DataPortal_DeleteSelf();
        }

        public IDbConnection GetConnectionManager() 
        {
            // A missing DataType setting is treated as "SqlServer". "Oracle" selects an
            // OleDbConnection, and any other value falls back to SqlConnection. Every branch uses
            // the ConnString connection string name.
            string dataType = System.Configuration.ConfigurationManager.AppSettings["DataType"];
            if (dataType == null)
            {
                dataType = "SqlServer";
            }
            IDbConnection conn = null;
            switch (dataType)
            {
                case "SqlServer":
                    conn = ConnectionManager<SqlConnection>.GetManager(ConnectionStringNames).Connection;
                    break;
                case "Oracle":
                    conn = ConnectionManager<OleDbConnection>.GetManager(ConnectionStringNames).Connection;
                    break;
                default:
                    conn = ConnectionManager<SqlConnection>.GetManager(ConnectionStringNames).Connection;
                    break;
            }
            return conn;
            
        }
    }   // class
}
