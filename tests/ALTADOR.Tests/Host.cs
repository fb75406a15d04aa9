using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace ALTADOR.Tests
{
    // The host's part: the OLE DB provider registered before any class asks for it, and the shipped database.
    static class Host
    {
        private static readonly string Database = Path.Combine(AppContext.BaseDirectory, "Data", "ALTADOR.sql");
        public static readonly string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Database;

        /// <summary>
        /// Runs before any test in the assembly, so lookups of the "System.Data.OleDb" factory by
        /// name find OleDbFactory.
        /// </summary>
        [ModuleInitializer]
        internal static void RegisterProvider()
        {
            DbProviderFactories.RegisterFactory("System.Data.OleDb", OleDbFactory.Instance);
        }

        // The shipped database, changed by the given SQL, in a script of its own.
        public static string ConnectionStringWith(string sql)
        {
            // A new file name for each call, so no two tests share a changed script.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sql");
            // The SQL goes after the shipped script, so it changes rows that are already loaded.
            File.WriteAllText(path, File.ReadAllText(Database) + sql);
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path;
        }

        // A configuration with every choice made (ID 1), English, from 70 to 300 degF.
        public static Configuration Example()
        {
            Configuration config = new Configuration();
            foreach (FieldInfo field in typeof(Configuration).GetFields())
            {
                // Only int fields are set to 1; fields of other types keep their defaults.
                if (field.FieldType == typeof(int)) field.SetValue(config, 1);
            }
            config.dMinTempF = 70;
            config.dMaxTempF = 300;
            return config;
        }

        // The first two fields of each row.
        public static List<string> Rows(ADODB.Recordset rs)
        {
            List<string> rows = new List<string>();
            // MoveFirst rewinds first, so a recordset that has already been read lists all of its
            // rows.
            for (rs.MoveFirst(); !rs.EOF; rs.MoveNext())
            {
                rows.Add(rs.Fields[0].Value + " " + rs.Fields[1].Value);
            }
            return rows;
        }
    }
}
