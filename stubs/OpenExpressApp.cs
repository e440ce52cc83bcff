// Stand-in for OpenExpressApp.ORM, which no registry serves here: DbFactory hands out the lite IDb on a
// connection.
using System.Data;

namespace OpenExpressApp.ORM
{
    public class DbFactory
    {
        private static readonly DbFactory _instance = new DbFactory();

        public static DbFactory Instance
        {
            get { return _instance; }
        }

        public lite.IDb GetDb(IDbConnection connection)
        {
            return new lite.Db(connection);
        }
    }
}
