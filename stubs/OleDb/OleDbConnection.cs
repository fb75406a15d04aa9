// Stand-in for the OLE DB provider and the Access database engine behind it: a connection whose
// Data Source names the SQL script of an Access database. Each Open makes a private in-memory SQLite
// database holding what the script builds.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        private static readonly Dictionary<string, SqliteConnection> _loaded = new Dictionary<string, SqliteConnection>();
        private string _connectionString = "";
        private SqliteConnection _database;

        public override string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value ?? ""; }
        }

        public override string Database
        {
            get { return ""; }
        }

        public override string DataSource
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = _connectionString };
                object path;
                return builder.TryGetValue("Data Source", out path) ? path.ToString() : "";
            }
        }

        public override string ServerVersion
        {
            get { return "04.00.0000"; }
        }

        public override ConnectionState State
        {
            get { return _database == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        internal SqliteConnection Sqlite
        {
            get
            {
                if (_database == null) throw new InvalidOperationException("The connection is not open.");
                return _database;
            }
        }

        public override void Open()
        {
            // Opening a connection that is already open does nothing in this stub, while
            // OleDbConnection throws InvalidOperationException.
            if (_database != null) return;
            // Only Data Source is read in this stub, so Provider is ignored, unlike OLE DB, which
            // loads the named provider.
            string path = Path.GetFullPath(DataSource);
            SqliteConnection database = new SqliteConnection("Data Source=:memory:");
            database.Open();
            Load(path, database);
            _database = database;
        }

        public override void Close()
        {
            if (_database == null) return;
            _database.Dispose();
            _database = null;
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // This stub supports no transactions, though the OLE DB provider for Jet does.
            throw new NotSupportedException();
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OleDbCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        // The script is run once for each path; every connection then gets its own copy of the result.
        private static void Load(string path, SqliteConnection database)
        {
            lock (_loaded)
            {
                SqliteConnection loaded;
                if (!_loaded.TryGetValue(path, out loaded))
                {
                    if (!File.Exists(path)) throw new OleDbException("Could not find file '" + path + "'.");
                    loaded = new SqliteConnection("Data Source=:memory:");
                    loaded.Open();
                    using (SqliteCommand script = loaded.CreateCommand())
                    {
                        script.CommandText = File.ReadAllText(path);
                        script.ExecuteNonQuery();
                    }
                    _loaded.Add(path, loaded);
                }
                loaded.BackupDatabase(database);
            }
        }
    }
}
