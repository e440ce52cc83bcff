/*
 * Checks DataTableBaseEntity against the Set_EditUIConfig, SysLib and SysDataLog tables and
 * against hand-built tables. It covers loading a row by key or an empty row, deleting by key, and
 * building a table from the auto-save fields listed in EditUIConfig. It also covers converting set
 * values by column type, enumerating rows, and the key questions. Rows are written with the typed
 * EditUIConfig entity and read back through DataTableBaseEntity, so both must agree on table and
 * column names. ConfigTable hands each step a new entity, so no step reuses another's loaded row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

namespace BRARORIA.DBModule.Tests
{
    public class DataTableBaseEntityTests : FreshDatabase
    {
        private static DataTableBaseEntity ConfigTable()
        {
            return new DataTableBaseEntity { TableName = "Set_EditUIConfig", TableKey = "EditConfigID" };
        }

        [Fact]
        public void OneRowOfTheTableByKey()
        {
            DataTableBaseEntity empty = ConfigTable();
            // With no key, CreateDT still yields one row, which has the table's columns and holds
            // DBNull in each of them.
            empty.CreateDT();
            Assert.Equal(1, empty.Count);
            Assert.True(empty.DTable.Columns.Contains("Caption"));
            Assert.Equal(DBNull.Value, empty["Caption"]);

            EditUIConfig stored = new EditUIConfig { EditConfigID = Guid.NewGuid(), EntityName = "Customer", FieldName = "Name", Caption = "Name", iOrder = 3 };
            stored.Insert();
            DataTableBaseEntity row = ConfigTable();
            row.CreateDT(stored.EditConfigID.ToString());
            Assert.Equal("Name", row["Caption"]);
            // iOrder was stored as 3 but comes back as a long, so the assertion compares with 3L.
            Assert.Equal(3L, row["iOrder"]);
            Assert.Equal(stored.EditConfigID.ToString(), row.GetTableIdValue());
            Assert.Equal(stored.EditConfigID, row.TableGuidKey);

            // Delete reports whether a row went: the second call for the same key finds nothing
            // and gives false.
            Assert.True(ConfigTable().Delete(stored.EditConfigID.ToString()));
            Assert.False(ConfigTable().Delete(stored.EditConfigID.ToString()));
            DataTableBaseEntity gone = ConfigTable();
            // Loading a key that no longer exists gives an empty row of DBNull values rather than
            // throwing.
            gone.CreateDT(stored.EditConfigID.ToString());
            Assert.Equal(DBNull.Value, gone["Caption"]);
        }

        [Fact]
        public void ConfigTableHoldsOnlyTheAutoSaveColumns()
        {
            // Only LibName is marked "Y". The expected columns show that CreateConfigDT keeps just
            // that field and adds the key LibID after it.
            foreach (var field in new[] { new[] { "LibName", "Y" }, new[] { "LibType", "N" } })
            {
                new EditUIConfig { EditConfigID = Guid.NewGuid(), EntityName = "SysLib", FieldName = field[0], IsSysAutoSave = field[1] }.Insert();
            }
            DataTableBaseEntity lib = new DataTableBaseEntity { TableName = "SysLib", TableKey = "LibID" };
            lib.CreateConfigDT("SysLib");
            Assert.True(lib.IsSysAutoSave);
            Assert.Equal(new[] { "LibName", "LibID" }, lib.DTable.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(1, lib.Count);

            // A table with no EditUIConfig rows leaves IsSysAutoSave false and builds no DataTable
            // at all.
            DataTableBaseEntity none = new DataTableBaseEntity { TableName = "SysDataLog", TableKey = "DataLogID" };
            none.CreateConfigDT("SysDataLog");
            Assert.False(none.IsSysAutoSave);
            Assert.Null(none.DTable);
        }

        [Fact]
        public void ValuesAreConvertedByColumnType()
        {
            DataTableBaseEntity entity = new DataTableBaseEntity(new DataTable());
            string[][] columns = { new[] { "Name", "string" }, new[] { "Qty", "int" }, new[] { "Price", "number" }, new[] { "Done", "bool" },
                new[] { "Day", "datetime" }, new[] { "Key", "guid" }, new[] { "Other", "guid" }, new[] { "Big", "long" } };
            foreach (string[] column in columns)
            {
                entity.AddColums(column[0], column[1]);
            }
            // GetFiledList maps each column to its .NET type name, so "int" becomes System.Int32.
            Assert.Equal("System.Int32", entity.GetFiledList()["Qty"]);

            // Text is converted to each column's type, and bad input falls back instead of
            // throwing. "x" gives 0, an unreadable date gives 1900-01-01 and "bad" gives
            // Guid.Empty, while an empty Guid text gets a non-empty Guid. Missing has no column
            // and passes without error.
            entity.SetValue(new Dictionary<string, object>
            {
                { "Name", "Tea" }, { "Qty", "x" }, { "Price", "2.5" }, { "Done", "true" }, { "Day", "not a date" },
                { "Key", "" }, { "Other", "bad" }, { "Big", "12" }, { "Missing", "1" }
            });
            Assert.Equal("Tea", entity["Name"]);
            Assert.Equal(0, entity["Qty"]);
            Assert.Equal(2.5, entity["Price"]);
            Assert.Equal(true, entity["Done"]);
            Assert.Equal(new DateTime(1900, 1, 1), entity["Day"]);
            Assert.NotEqual(Guid.Empty, entity["Key"]);
            Assert.Equal(Guid.Empty, entity["Other"]);
            Assert.Equal(12L, entity["Big"]);

            // Setting null on the Guid and datetime columns gives the same fallbacks, Guid.Empty
            // and 1900-01-01. The indexer with null, below, stores DBNull instead.
            entity.SetValue("Key", null);
            entity.SetValue("Day", null);
            SortedDictionary<string, object> values = entity.GetFieldValueList();
            Assert.Equal(Guid.Empty, values["Key"]);
            Assert.Equal(new DateTime(1900, 1, 1), values["Day"]);
            entity["Name"] = null;
            Assert.Equal(DBNull.Value, entity["Name"]);
        }

        [Fact]
        public void EnumeratesEveryRow()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Name");
            table.Rows.Add("a");
            table.Rows.Add("b");
            DataTableBaseEntity entity = new DataTableBaseEntity(table);

            // Enumeration yields one DataTableBaseEntity per row. Leaving a foreach early doesn't
            // strand it, because the next enumeration starts again at the first row.
            Assert.Equal(new[] { "a", "b" }, entity.Cast<DataTableBaseEntity>().Select(row => row["Name"]));
            foreach (DataTableBaseEntity row in entity) break;
            Assert.Equal(new[] { "a", "b" }, entity.Cast<DataTableBaseEntity>().Select(row => row["Name"]));
            // Nested enumerations over the same entity run independently: 2 rows × 2 rows = 4
            // pairs.
            Assert.Equal(4, entity.Cast<DataTableBaseEntity>().SelectMany(outer => entity.Cast<DataTableBaseEntity>()).Count());
            Assert.Equal(2, entity.Count);
            // An entity with no table counts 0 rows.
            Assert.Equal(0, new DataTableBaseEntity().Count);

            DataTableBaseEntity keyed = new DataTableBaseEntity(new DataTable()) { TableKey = "ID" };
            keyed.AddColums("ID", "int");
            keyed["ID"] = 42;
            // TableIntKey reads the TableKey column of the current row as an int.
            Assert.Equal(42, keyed.TableIntKey);
        }

        [Fact]
        public void KeyQuestionsAreAnsweredByTheBusinessLayer()
        {
            // KeyType "guid" is enough on its own: no table is loaded, yet GetTableId gives the
            // key name and IsGuid is true.
            DataTableBaseEntity guidKeyed = new DataTableBaseEntity { TableName = "Set_EditUIConfig", TableKey = "EditConfigID", KeyType = "guid" };
            Assert.Equal("EditConfigID", guidKeyed.GetTableId());
            Assert.True(guidKeyed.IsGuid);
            Assert.Equal(new[] { "EditConfigID" }, guidKeyed.GetKey());

            DataTableBaseEntity numberKeyed = new DataTableBaseEntity(new DataTable()) { TableName = "Orders", TableKey = "OrderNo,LineNo", KeyType = "int" };
            numberKeyed.AddColums("OrderNo", "int");
            // The int KeyType, and a key that names no single column, make GetTableId give "".
            // GetKey still splits the comma list into two names.
            Assert.Equal("", numberKeyed.GetTableId());
            Assert.False(numberKeyed.IsGuid);
            Assert.Equal(new[] { "OrderNo", "LineNo" }, numberKeyed.GetKey());

            // This entity has no KeyType, so IsGuid is true only because the loaded key column
            // holds a Guid value.
            EditUIConfig stored = new EditUIConfig { EditConfigID = Guid.NewGuid() };
            stored.Insert();
            DataTableBaseEntity loaded = ConfigTable();
            loaded.CreateDT(stored.EditConfigID.ToString());
            Assert.True(loaded.IsGuid);
        }
    }
}
