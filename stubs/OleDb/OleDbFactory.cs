// Stand-in for the OLE DB provider and the Access database engine behind it, which run on Windows only:
// the factory that the host registers under "System.Data.OleDb". The real work is done by SQLite.
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbFactory : DbProviderFactory
    {
        public static readonly OleDbFactory Instance = new OleDbFactory();

        private OleDbFactory() { }

        public override DbConnection CreateConnection()
        {
            return new OleDbConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new OleDbCommand();
        }

        public override DbParameter CreateParameter()
        {
            return new OleDbParameter();
        }
    }
}
