/*
 * Checks entity behaviour without setting up a database, since the class does not derive from
 * FreshDatabase. It covers table metadata read from attributes, cloning with property-wise
 * equality and comparison, and DataTable-to-object mapping with text converted to each property's
 * type. It also covers setting a field by name, the validation messages that New() objects report
 * and that property setters refresh, and creating every BaseEntity subclass that has a public
 * parameterless constructor.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace BRARORIA.DBModule.Tests
{
    public class EntityTests
    {
        [Fact]
        public void TableMetadataComesFromTheTableAttribute()
        {
            Guid id = Guid.NewGuid();
            EditUIConfig config = new EditUIConfig { EditConfigID = id };
            Assert.Equal("Set_EditUIConfig", config.GetTableName());
            Assert.Equal("EditConfigID", config.GetTableId());
            // The key value comes back as the Guid's string form, the same form GetEntityByID
            // takes.
            Assert.Equal(id.ToString(), config.GetTableIdValue());
            // For this Guid-keyed entity the identity name is empty and IsGuid is true.
            Assert.Equal("", config.GetTableIdentity());
            Assert.True(config.IsGuid);

            Assert.Equal("Set_Table", new SysTable().GetTableName());
            Assert.Equal("TableID", new SysTable().GetTableId());
            Assert.Equal("V_SysTaskMsg", new V_SysTaskMsg().GetTableName());
            Assert.False(new SysTableFKey().IsGuid);
            // SysError has no table mapping and yields an empty table name rather than null.
            Assert.Equal("", new SysError().GetTableName());
        }

        [Fact]
        public void CloneCopiesValuesAndEqualsComparesEveryProperty()
        {
            DataListTemplate template = new DataListTemplate { EntityName = "Customer", Field = "Name", Width = 80 };
            template.SubList = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IList<BaseEntity>>();
            // Clone copies scalar values such as ListId and Field but leaves SubList null, so
            // Equals only holds after SubList is assigned back.
            DataListTemplate copy = (DataListTemplate)template.Clone();

            Assert.NotSame(template, copy);
            Assert.Equal(template.ListId, copy.ListId);
            Assert.Equal("Name", copy.Field);
            Assert.Null(copy.SubList);
            copy.SubList = template.SubList;
            Assert.True(template.Equals(copy));
            // CompareTo returns 0 for equal objects, 1 when a property differs and -1 for null;
            // Width 80 against 81 still gives 1, so the result does not follow value order.
            Assert.Equal(0, template.CompareTo(copy));

            copy.Width = 81;
            Assert.False(template.Equals(copy));
            Assert.Equal(1, template.CompareTo(copy));
            Assert.Equal(-1, template.CompareTo(null));
            // The same values in a different type are not equal, and two fresh CommDataFieldInfo
            // objects are not equal either.
            Assert.False(template.Equals(new DataStructure { ListId = template.ListId, EntityName = "Customer", Field = "Name", Width = 80 }));
            Assert.False(new CommDataFieldInfo().Equals(new CommDataFieldInfo()));
        }

        [Fact]
        public void RowsBecomeEntitiesWithTheirPropertyTypes()
        {
            DataTable dt = new DataTable();
            // Columns added by name alone hold strings, so the mapper must convert the text into
            // each property's type.
            foreach (string column in new[] { "ID", "BoardName", "Sort", "AddTime", "iSun_Selected" })
            {
                dt.Columns.Add(column);
            }
            Guid id = Guid.NewGuid();
            dt.Rows.Add(id.ToString(), "News", "3", "2024-05-06 07:08:09", "True");
            // The second row has blank Sort and AddTime, and blank Sort maps to the type default,
            // here 0.
            dt.Rows.Add(Guid.NewGuid().ToString(), "Help", "", "", "True");

            var boards = BaseEntity.DatatableToObject<forumBoard>(dt);

            Assert.Equal(2, boards.Count);
            Assert.Equal(id, boards[0].ID);
            Assert.Equal("News", boards[0].BoardName);
            Assert.Equal(3, boards[0].Sort);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), boards[0].AddTime);
            // iSun_Selected stays false even though the row holds "True".
            Assert.False(boards[0].iSun_Selected);
            Assert.Equal(0, boards[1].Sort);
            // A table with columns but no rows maps to null, as the instance overload does.
            Assert.Null(BaseEntity.DatatableToObject<forumBoard>(dt.Clone()));

            DataTable nullable = new DataTable();
            nullable.Columns.Add("ParentID");
            nullable.Columns.Add("ModifyTime");
            nullable.Columns.Add("AddTime");
            // Blank ParentID maps to null, and a date-only string parses to midnight.
            nullable.Rows.Add("", "2020-01-02", "2020-01-02");
            SysTaskType type = BaseEntity.DatatableToObject<SysTaskType>(nullable)[0];
            Assert.Null(type.ParentID);
            Assert.Equal(new DateTime(2020, 1, 2), type.ModifyTime);
            // The same table also maps onto UserDataListTemplate and fills its AddTime.
            Assert.Equal(new DateTime(2020, 1, 2), BaseEntity.DatatableToObject<UserDataListTemplate>(nullable)[0].AddTime);
        }

        [Fact]
        public void SetFieldValueConvertsToThePropertyOrSetsTheRow()
        {
            forumBoard board = new forumBoard();
            // The text "12" is converted to the property's numeric type.
            board.SetFieldValue(board, "PostScore", "12");
            Assert.Equal(12, board.PostScore);

            // For a DataTableBaseEntity target the value goes into the column added by AddColums
            // instead of a property, and is read back through the indexer.
            DataTableBaseEntity row = new DataTableBaseEntity(new DataTable());
            row.AddColums("Caption", "string");
            board.SetFieldValue(row, "Caption", "Name");
            Assert.Equal("Name", row["Caption"]);
        }

        [Fact]
        public void NewObjectsReportTheirBrokenRules()
        {
            // Messages are joined by a newline followed by "<br>", so splitting on that separator
            // counts the rules; each message starts with the field name and a space.
            string[] broken = EditUIConfig.New().GetDataCheckMessage().Split("\n<br>", StringSplitOptions.RemoveEmptyEntries);
            string[] required = { "EntityName", "Caption", "FieldName", "ControlType", "IsVisiable", "DataSource" };
            Assert.Equal(required.Length, broken.Length);
            Assert.All(required, field => Assert.Contains(broken, rule => rule.StartsWith(field + " ")));
            // A constructor-built object reports no broken rules here, while the New() instance
            // above reports six.
            Assert.Equal("", new EditUIConfig().GetDataCheckMessage());

            SysDataLog log = SysDataLog.New();
            Assert.Equal(3, log.GetDataCheckMessage().Split("\n<br>", StringSplitOptions.RemoveEmptyEntries).Length);
            log.Action = "Insert";
            // A 5000-character Data still passes once Action and EntityName are filled.
            log.Data = new string('d', 5000);
            log.EntityName = "Entity";
            Assert.Equal("", log.GetDataCheckMessage());
            // CheckData also returns empty once every rule passes.
            Assert.Equal("", log.CheckData());
        }

        [Fact]
        public void SettingAPropertyChecksItsRulesAgain()
        {
            SysDataLog log = SysDataLog.New();
            // 51 characters break the 50 limit, and the required rule no longer fires once Action
            // has a value.
            log.Action = new string('a', 51);
            string message = log.GetDataCheckMessage();
            Assert.Contains("Action can not exceed 50", message);
            Assert.DoesNotContain("Action required", message);
            Assert.Contains("EntityName required", message);

            // Each assignment re-runs Action's rules: exactly 50 characters pass, and setting it
            // back to empty brings back the required message.
            log.Action = new string('a', 50);
            Assert.DoesNotContain("Action", log.GetDataCheckMessage());
            log.Action = "";
            Assert.Contains("Action required", log.GetDataCheckMessage());
        }

        [Fact]
        public void EveryEntityCanBeMadeAndMapped()
        {
            // Collects every BaseEntity type with a public parameterless constructor, excluding
            // DataTableBaseEntity and its subclasses.
            var entities = typeof(BaseEntity).Assembly.GetTypes()
                .Where(t => typeof(BaseEntity).IsAssignableFrom(t) && !typeof(DataTableBaseEntity).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null);
            foreach (Type type in entities)
            {
                BaseEntity entity = (BaseEntity)Activator.CreateInstance(type);
                // Each one must report a non-null table name, which is an empty string for
                // unmapped types such as SysError.
                Assert.NotNull(entity.GetTableName());
            }

            Guid tableId = Guid.NewGuid();
            // This constructor sets TableID, sets FiledType to varchar and leaves FieldName empty.
            SysTableField field = new SysTableField("Set_Table", tableId);
            Assert.Equal("varchar", field.FiledType);
            Assert.Equal("", field.FieldName);
            Assert.Equal(tableId, field.TableID);
            // DataListTemplate.CreateInstance and the UserDataListTemplate constructor assign a
            // fresh ListId to each instance, while DataEditTemplate leaves EditID as Guid.Empty
            // and Sequence leaves CurNum null.
            Assert.NotEqual(Guid.Empty, DataListTemplate.CreateInstance().ListId);
            Assert.NotEqual(new UserDataListTemplate().ListId, new UserDataListTemplate().ListId);
            Assert.IsType<UserListSetting>(UserListSetting.CreateInstance());
            Assert.Equal(Guid.Empty, DataEditTemplate.CreateInstance().EditID);
            Assert.Null(Sequence.CreateInstance().CurNum);
        }
    }
}
