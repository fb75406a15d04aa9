// Stand-in for the OLE DB provider and the Access database engine behind it: a command that takes
// Access (Jet) SQL, with its PARAMETERS clause, [@Name], @Name and ? parameters bound by position,
// runs it on SQLite and hands back the rows as Jet types them.
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();

        public override string CommandText { get; set; } = "";
        /// <summary>
        /// The timeout is stored but never applied in this stub, while OleDbCommand passes it to
        /// the provider.
        /// </summary>
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return _parameters; }
        }

        /// <summary>
        /// Cancel and Prepare do nothing in this stub, unlike OleDbCommand, which asks the provider
        /// to cancel or prepare the command.
        /// </summary>
        public override void Cancel() { }

        public override void Prepare() { }

        protected override DbParameter CreateDbParameter()
        {
            return new OleDbParameter();
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand command = Translate())
            {
                return command.ExecuteNonQuery();
            }
        }

        public override object ExecuteScalar()
        {
            using (DbDataReader reader = ExecuteDbDataReader(CommandBehavior.Default))
            {
                return reader.Read() ? reader.GetValue(0) : null;
            }
        }

        // The rows are read in full, so the reader stays readable after this command is disposed or run again.
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            // The behavior argument is ignored in this stub: CommandBehavior.CloseConnection, for
            // one, leaves the connection open when the reader closes, and SingleRow or SchemaOnly
            // still read every row, unlike the OLE DB provider.
            DataTable table = new DataTable();
            using (SqliteCommand command = Translate())
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                List<object[]> rows = new List<object[]>();
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                }
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    string name = reader.GetName(i);
                    while (table.Columns.Contains(name)) name += "1";
                    table.Columns.Add(name, JetType(reader, i, rows));
                }
                foreach (object[] row in rows)
                {
                    for (int i = 0; i < row.Length; i++)
                    {
                        if (row[i] != DBNull.Value) row[i] = Convert.ChangeType(row[i], table.Columns[i].DataType);
                    }
                    table.Rows.Add(row);
                }
            }
            return table.CreateDataReader();
        }

        // Jet's types: Long (Int32), Yes/No (Boolean), Double and Text.
        private static Type JetType(SqliteDataReader reader, int column, List<object[]> rows)
        {
            string declared = "";
            try { declared = reader.GetDataTypeName(column).ToUpperInvariant(); } catch (InvalidOperationException) { }
            if (declared.Contains("BIT") || declared.Contains("YESNO") || declared.Contains("BOOL")) return typeof(bool);
            if (declared.Contains("INT")) return typeof(int);
            if (declared.Contains("REAL") || declared.Contains("FLOA") || declared.Contains("DOUB")) return typeof(double);
            if (declared.Contains("CHAR") || declared.Contains("TEXT")) return typeof(string);
            foreach (object[] row in rows)
            {
                if (row[column] is long) return typeof(int);
                if (row[column] is double) return typeof(double);
                if (row[column] is string) return typeof(string);
            }
            return typeof(string);
        }

        private SqliteCommand Translate()
        {
            SqliteCommand command = ((OleDbConnection)Connection).Sqlite.CreateCommand();
            if (CommandType == CommandType.TableDirect)
            {
                command.CommandText = "SELECT * FROM [" + CommandText + "]";
                return command;
            }
            List<string> order = new List<string>();
            string text = CommandText.TrimStart();
            if (text.StartsWith("PARAMETERS", StringComparison.OrdinalIgnoreCase))
            {
                int end = text.IndexOf(';');
                foreach (string declaration in text.Substring(10, end - 10).Split(','))
                {
                    string name = declaration.Trim();
                    if (name.Length == 0) continue;
                    name = name.StartsWith("[") ? name.Substring(1, name.IndexOf(']') - 1) : name.Split(' ')[0];
                    order.Add(name.TrimStart('@'));
                }
                text = text.Substring(end + 1);
            }
            command.CommandText = Parameterize(text, order);
            if (_parameters.Count < order.Count)
            {
                command.Dispose();
                throw new OleDbException("No value given for one or more required parameters.");
            }
            for (int i = 0; i < order.Count; i++)
            {
                object value = _parameters[i].Value;
                if (value == null) value = DBNull.Value;
                if (value is bool) value = (bool)value ? 1 : 0;
                command.Parameters.AddWithValue("@p" + i, value);
            }
            return command;
        }

        // Replaces each parameter outside string literals by @p<position in order>, adding new names to order.
        private static string Parameterize(string text, List<string> order)
        {
            StringBuilder sql = new StringBuilder();
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (c == '\'' || c == '"')
                {
                    int end = i + 1;
                    while (end < text.Length)
                    {
                        if (text[end] == c && (end + 1 == text.Length || text[end + 1] != c)) break;
                        end += text[end] == c ? 2 : 1;
                    }
                    string literal = text.Substring(i + 1, Math.Min(end, text.Length) - i - 1);
                    if (c == '"') literal = literal.Replace("\"\"", "\"").Replace("'", "''");
                    sql.Append('\'').Append(literal).Append('\'');
                    i = end + 1;
                }
                else if (c == '?')
                {
                    order.Add("?" + i);
                    sql.Append("@p").Append(order.Count - 1);
                    i++;
                }
                else if ((c == '[' && i + 1 < text.Length && text[i + 1] == '@') || c == '@')
                {
                    int start = c == '[' ? i + 2 : i + 1;
                    int end = c == '[' ? text.IndexOf(']', start) : start;
                    if (c == '@') while (end < text.Length && (char.IsLetterOrDigit(text[end]) || text[end] == '_')) end++;
                    string name = text.Substring(start, end - start);
                    int position = order.IndexOf(name);
                    if (position < 0)
                    {
                        order.Add(name);
                        position = order.Count - 1;
                    }
                    sql.Append("@p").Append(position);
                    i = c == '[' ? end + 1 : end;
                }
                else
                {
                    sql.Append(c);
                    i++;
                }
            }
            return sql.ToString();
        }
    }

    public sealed class OleDbException : DbException
    {
        public OleDbException(string message) : base(message) { }
    }
}
