/*
 * Runs the data layer end to end on an empty example.db, whose tables come from Schema.sql. It
 * inserts, reads back and renames an Entity, then prints the rule messages of a new EditUIConfig.
 * Next it fills one row of a DataTableBaseEntity over Set_EditUIConfig, then lists the SysLib rows
 * whose LibType is 'e'.
 */
using System;
using System.IO;
using BRARORIA.DAL.DBExtend;
using BRARORIA.DBModule;

// The data layer on a fresh stand-in database, made from the library's schema file.
File.Delete("example.db");
// The schema file is read from the program's output folder and sent as one command, so every table
// exists before the first Insert.
new DbSql().RunSqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema.sql")));

Entity entity = new Entity { EntityId = Guid.NewGuid(), EntityName = "Customer", TableName = "Customer", DefaultPageSize = 20 };
entity.Insert();
Entity stored = (Entity)entity.GetEntityByID(new Entity(), entity.EntityId.ToString());
Console.WriteLine("Stored entity: " + stored.EntityId + " " + stored.EntityName + ", table " + stored.TableName + ", page size " + stored.DefaultPageSize);
stored.EntityName = "Client";
stored.Update();
Console.WriteLine("Updated entity: " + ((Entity)entity.GetEntityByID(new Entity(), entity.EntityId.ToString())).EntityName);

Console.WriteLine("A new EditUIConfig reports:");
// The messages are joined with "\n<br>", and Replace turns that into plain newlines for the
// console.
Console.WriteLine(EditUIConfig.New().GetDataCheckMessage().Replace("\n<br>", "\n"));

DataTableBaseEntity row = new DataTableBaseEntity { TableName = "Set_EditUIConfig", TableKey = "EditConfigID" };
// CreateDT with no key gives one empty row with the table's columns, so the SetValue calls below
// have a row to write into.
row.CreateDT();
row.SetValue("EditConfigID", Guid.NewGuid().ToString());
row.SetValue("EntityName", "Customer");
row.SetValue("Caption", "Name");
Console.WriteLine("DataTableBaseEntity over Set_EditUIConfig, " + row.Count + " row:");
foreach (var field in row.GetFieldValueList())
{
    // Columns that were never set stay DBNull and are skipped.
    if (field.Value != DBNull.Value) Console.WriteLine("  " + field.Key + " = " + field.Value);
}

new SysLib { LibID = Guid.NewGuid(), LibName = "BRARORIA.DBModule", LibType = "e" }.Insert();
foreach (SysLib lib in BaseEntity.GetList<SysLib>("SysLib", "LibType='e'"))
{
    Console.WriteLine("SysLib: " + lib.LibName + " (" + lib.LibType + ")");
}
