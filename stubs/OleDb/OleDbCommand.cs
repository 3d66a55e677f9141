// Stand-in for the Access engine: System.Data.OleDb.OleDbCommand, OleDbParameterCollection and OleDbDataAdapter over SQLite.
// The Access SQL that the program sends and SQLite lacks is rewritten here: "DELETE * FROM", "SELECT @@IDENTITY",
// and the positional "?" parameters.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand : IDisposable
    {
        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite())
            {
                return command.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = ToSqlite())
            {
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Does nothing in this stub, unlike the real OleDbCommand, which releases its resources.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>The rows of the query; a column named twice gets a "1" after the second name, as the adapter does.</summary>
        internal DataTable Fill(DataTable table = null)
        {
            table = table ?? new DataTable();
            using (SqliteCommand command = ToSqlite())
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    string name = reader.GetName(i);
                    while (table.Columns.Contains(name))
                    {
                        name += "1";
                    }
                    table.Columns.Add(name, typeof(object));
                }
                object[] values = new object[reader.FieldCount];
                while (reader.Read())
                {
                    reader.GetValues(values);
                    table.Rows.Add(values);
                }
            }
            return table;
        }

        SqliteCommand ToSqlite()
        {
            string sql = Regex.Replace(CommandText, @"\bDELETE\s+\*\s+FROM\b", "DELETE FROM", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"@@IDENTITY", "last_insert_rowid()", RegexOptions.IgnoreCase);
            SqliteCommand command = Connection.Sqlite.CreateCommand();
            StringBuilder text = new StringBuilder();
            bool quoted = false;
            int n = 0;
            foreach (char c in sql)
            {
                if (c == '\'')
                {
                    quoted = !quoted;
                }
                if (c == '?' && !quoted)
                {
                    text.Append("@p" + n);
                    command.Parameters.AddWithValue("@p" + n, Parameters.Values[n] ?? DBNull.Value);
                    n++;
                    continue;
                }
                text.Append(c);
            }
            command.CommandText = text.ToString();
            return command;
        }
    }

    public class OleDbParameterCollection
    {
        internal List<object> Values { get; } = new List<object>();

        /// <summary>OleDb binds by position: the name is not used.</summary>
        public void AddWithValue(string parameterName, object value) => Values.Add(value);
    }

    public class OleDbDataAdapter : IDisposable
    {
        readonly OleDbCommand command;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            command = new OleDbCommand(selectCommandText, selectConnection);
        }

        public int Fill(DataTable dataTable)
        {
            bool closed = command.Connection.State == ConnectionState.Closed;
            if (closed)
            {
                command.Connection.Open();
            }
            try
            {
                // Returns the count of all rows in the table afterwards and adds every column
                // again, renaming any that already exist, whereas the real adapter returns only
                // the rows it added and reuses existing columns of the same name.
                return command.Fill(dataTable).Rows.Count;
            }
            finally
            {
                if (closed)
                {
                    command.Connection.Close();
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
