/*
 * Exercises the data-access layer against a real database. xUnit makes a new test class instance
 * per test, and the FreshDatabase base constructor deletes the file and rebuilds it from
 * Schema.sql, so each test starts with empty tables. Two helpers insert fully populated
 * EditUIConfig and SysDataLog rows and return the in-memory objects. The tests compare those
 * objects with what comes back through key lookup, SQL-filtered lists, DataTable mapping,
 * foreign-key discovery and the static Get/Delete methods.
 */
using System;
using System.Data;
using System.Linq;
using BRARORIA.DAL.DBExtend;
using Xunit;

namespace BRARORIA.DBModule.Tests
{
    public class DatabaseTests : FreshDatabase
    {
        /// <summary>
        /// Inserts a config row with every field set and returns it, so callers can compare loaded
        /// values such as Length 100 and iOrder 2 against it; autoSave is stored unchanged in
        /// IsSysAutoSave.
        /// </summary>
        private static EditUIConfig StoredConfig(string entityName, string fieldName, string autoSave)
        {
            EditUIConfig config = new EditUIConfig
            {
                EditConfigID = Guid.NewGuid(), EntityName = entityName, Caption = fieldName, FieldName = fieldName,
                ControlType = "T", IsVisiable = "Y", DataSource = "", Length = 100, iOrder = 2, IsSysAutoSave = autoSave
            };
            config.Insert();
            return config;
        }

        /// <summary>
        /// Inserts a log row for the given user with a fixed LogTime, so date round-trips can be
        /// checked for exact equality; Action, Data and EntityName are filled because a New() log
        /// otherwise reports three broken rules.
        /// </summary>
        private static SysDataLog StoredLog(Guid userId)
        {
            SysDataLog log = SysDataLog.New();
            log.DataLogID = Guid.NewGuid();
            log.UserID = userId;
            log.Action = "Insert";
            log.Data = "{}";
            log.EntityName = "Entity";
            log.LogTime = new DateTime(2024, 1, 2, 3, 4, 5);
            log.Insert();
            return log;
        }

        [Fact]
        public void InsertUpdateAndLoadByKey()
        {
            Entity entity = new Entity { EntityId = Guid.NewGuid(), EntityName = "Customer", TableName = "Customer", DefaultPageSize = 20 };
            entity.Insert();

            // GetEntityByID takes a blank object to fill and the key as a string; it yields null
            // for an unknown key, so this cast relies on the row just inserted.
            Entity loaded = (Entity)entity.GetEntityByID(new Entity(), entity.EntityId.ToString());
            Assert.Equal(entity.EntityId, loaded.EntityId);
            Assert.Equal("Customer", loaded.EntityName);
            Assert.Equal(20, loaded.DefaultPageSize);
            // RoleScript was never set, so it must come back as null rather than as an empty
            // string.
            Assert.Null(loaded.RoleScript);

            loaded.EntityName = "Client";
            loaded.Update();
            Assert.Equal("Client", ((Entity)entity.GetEntityByID(new Entity(), entity.EntityId.ToString())).EntityName);
            // A random Guid matches no row, so the lookup returns null instead of throwing.
            Assert.Null(entity.GetEntityByID(new Entity(), Guid.NewGuid().ToString()));
            // The lookup does not depend on the instance it is called on: a SysLib object loads an
            // Entity just the same.
            Assert.Equal("Client", ((Entity)new SysLib().GetEntityByID(new Entity(), entity.EntityId.ToString())).EntityName);
        }

        [Fact]
        public void ListsAndChildsComeFromSql()
        {
            Guid userId = Guid.NewGuid();
            // Two logs share userId and a third belongs to another user, so the filtered child
            // query must return 2 while the unfiltered list returns 3.
            SysDataLog first = StoredLog(userId);
            StoredLog(userId);
            StoredLog(Guid.NewGuid());

            var childs = new SysDataLog().GetChilds<SysDataLog>("SysDataLog", "UserID", userId);
            Assert.Equal(2, childs.Count);
            Assert.All(childs, log => Assert.Equal(userId, log.UserID));
            // This overload takes a raw where-clause string, here built with the key in quotes,
            // where the call above takes table, column and value.
            SysDataLog found = new SysDataLog().GetChilds<SysDataLog>("SysDataLog", "DataLogID='" + first.DataLogID + "'").Single();
            Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), found.LogTime);
            Assert.Equal("{}", found.Data);
            Assert.Equal(3, BaseEntity.GetList<SysDataLog>("SysDataLog", "1=1").Count);
            // With no matching rows GetList returns null, whereas GetMasterChilds below returns an
            // empty list.
            Assert.Null(BaseEntity.GetList<SysDataLog>("SysDataLog", "Action='Delete'"));

            // All three logs carry EntityName 'Entity', so every stored row matches.
            var master = new SysDataLog().GetMasterChilds<SysDataLog>("SysDataLog", "EntityName='Entity'");
            Assert.Equal(3, master.Count);
            Assert.All(master, log => Assert.IsType<SysDataLog>(log));
            Assert.Empty(new SysDataLog().GetMasterChilds<SysDataLog>("SysDataLog", "EntityName='None'"));
        }

        [Fact]
        public void RowsBecomeTheEntityThatSysLibNames()
        {
            // A SysLib row naming this assembly is stored before mapping, and the mapped rows then
            // come back as EditUIConfig instances.
            new SysLib { LibID = Guid.NewGuid(), LibName = "BRARORIA.DBModule", LibType = "e" }.Insert();
            EditUIConfig stored = StoredConfig("SysLib", "LibName", "Y");
            // Reads the table directly, so the mapping input is a plain DataTable holding the one
            // stored config.
            DataTable dt = new DbSql().ExecuteQuery("select * from Set_EditUIConfig");

            var entities = new EditUIConfig().DatatableToObject(dt, "EditUIConfig");

            EditUIConfig config = Assert.IsType<EditUIConfig>(Assert.Single(entities));
            Assert.Equal(stored.EditConfigID, config.EditConfigID);
            Assert.Equal("LibName", config.FieldName);
            Assert.Equal(100, config.Length);
            // Clone copies the columns but no rows, and an empty table maps to null.
            Assert.Null(new EditUIConfig().DatatableToObject(dt.Clone(), "EditUIConfig"));
        }

        [Fact]
        public void ForeignKeysComeFromTheCatalogOrTheRelationTable()
        {
            DbSql sql = new DbSql();
            // Creates two tables with a declared foreign key so GetFKey has catalog data to read;
            // Parent has no outgoing key, so its lookup returns null.
            sql.RunSqlCommand("create table Parent (ParentID int primary key, Name nvarchar(50));"
                + "create table Child (ChildID int primary key, Note nvarchar(50), ParentRef int, constraint FK_Child_Parent foreign key (ParentRef) references Parent (ParentID))");
            // A relation row with no constraint behind it, found by GetFKey2 and by the
            // parameterless GetFKey but not by the catalog lookup.
            sql.RunSqlCommand("insert into SysMasterDetailRelation (ObjectName, FieldName, FKTableName, FKFieldName) values ('Set_EditUIConfig', 'EntityName', 'Set_Entity', 'EntityName')");

            SysTableFKey key = Assert.Single(new Entity().GetFKey("Child"));
            Assert.Equal("ParentRef", key.FieldName);
            Assert.Equal("Parent", key.FKTableName);
            Assert.Equal("ParentID", key.FKFieldName);
            Assert.Null(new Entity().GetFKey("Parent"));

            SysTableFKey relation = Assert.Single(new Entity().GetFKey2("Set_EditUIConfig"));
            Assert.Equal("Set_Entity", relation.FKTableName);

            // Without arguments GetFKey uses the caller's own table, and the two asserts show it
            // draws on both sources: the relation row for Set_EditUIConfig and the catalog key for
            // Child.
            Assert.Equal("Set_Entity", Assert.Single(new EditUIConfig().GetFKey()).FKTableName);
            Assert.Equal("Parent", Assert.Single(new DataTableBaseEntity { TableName = "Child" }.GetFKey()).FKTableName);
        }

        [Fact]
        public void PortalLoadsAndDeletesByKey()
        {
            EditUIConfig config = StoredConfig("Customer", "Name", "N");
            // Static Get loads by Guid key; both the static and the instance Delete remove the
            // row, which is checked by a null lookup afterwards.
            EditUIConfig loaded = EditUIConfig.Get(config.EditConfigID);
            Assert.Equal(config.EditConfigID, loaded.EditConfigID);
            Assert.Equal("Name", loaded.FieldName);
            Assert.Equal(2, loaded.iOrder);
            EditUIConfig.Delete(config.EditConfigID);
            Assert.Null(config.GetEntityByID(config, config.EditConfigID.ToString()));
            EditUIConfig other = StoredConfig("Customer", "Code", "N");
            other.Delete();
            Assert.Null(other.GetEntityByID(other, other.EditConfigID.ToString()));

            SysDataLog log = StoredLog(Guid.NewGuid());
            SysDataLog fetched = SysDataLog.Get(log.DataLogID);
            Assert.Equal(log.UserID, fetched.UserID);
            Assert.Equal("{}", fetched.Data);
            Assert.Equal(log.LogTime, fetched.LogTime);
            SysDataLog.Delete(log.DataLogID);
            Assert.Null(log.GetEntityByID(log, log.DataLogID.ToString()));
            // Where GetEntityByID returns null for a deleted key, static Get throws
            // ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => SysDataLog.Get(log.DataLogID));
            SysDataLog second = StoredLog(Guid.NewGuid());
            second.Delete();
            Assert.Null(second.GetEntityByID(second, second.DataLogID.ToString()));

            // Only the key and name are set, so Insert and Delete also work when the other columns
            // are left unset.
            Entity entity = new Entity { EntityId = Guid.NewGuid(), EntityName = "Customer" };
            entity.Insert();
            entity.Delete();
            Assert.Null(entity.GetEntityByID(entity, entity.EntityId.ToString()));
        }
    }
}
