using System.IO;
using BRARORIA.DAL.DBExtend;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BRARORIA.DBModule.Tests
{
    /// <summary>Starts each test on a new stand-in database made from the library's schema file.</summary>
    public abstract class FreshDatabase
    {
        protected FreshDatabase()
        {
            File.Delete("BRARORIA.Tests.db");
            new DbSql().RunSqlCommand(File.ReadAllText("Schema.sql"));
        }
    }
}
