// Stand-in for the Access engine: System.Data.OleDb.OleDbConnection over SQLite (Microsoft.Data.Sqlite).
// The connection string's Data Source is the database file (backslashes are folder separators);
// a file that does not exist is created from BD2.sql beside the program.
using System.Globalization;
using System.IO;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Sqlite { get; }

        public string ConnectionString { get; }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
            string file = "";
            foreach (string part in connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    file = part.Substring(eq + 1).Trim().Replace('\\', Path.DirectorySeparatorChar);
                }
            }
            Sqlite = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false }.ToString());
            Sqlite.CreateFunction("FORMAT", (object value, string format) => Format(value, format), isDeterministic: true);
            if (!File.Exists(file))
            {
                Sqlite.Open();
                using (SqliteCommand create = Sqlite.CreateCommand())
                {
                    create.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "BD2.sql"));
                    create.ExecuteNonQuery();
                }
                Sqlite.Close();
            }
        }

        public ConnectionState State => Sqlite.State;

        public void Open() => Sqlite.Open();

        public void Close() => Sqlite.Close();

        public void Dispose() => Sqlite.Dispose();

        /// <summary>"Tables": one row (TABLE_NAME, TABLE_TYPE) per table, user tables typed "TABLE".</summary>
        public DataTable GetSchema(string collectionName)
        {
            if (collectionName != "Tables")
            {
                throw new NotSupportedException(collectionName);
            }
            return new OleDbCommand("SELECT name AS TABLE_NAME, CASE WHEN name LIKE 'sqlite%' THEN 'SYSTEM TABLE' ELSE 'TABLE' END AS TABLE_TYPE FROM sqlite_master WHERE type = 'table' ORDER BY name", this).Fill();
        }

        /// <summary>Access's FORMAT over a date stored as the text of a DateTime (Russian culture): 'dd.mm.yyyy' gives the day, month and year.</summary>
        static object Format(object value, string format)
        {
            if (value == null)
            {
                return null;
            }
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            DateTime date;
            if (!DateTime.TryParse(text, CultureInfo.GetCultureInfo("ru-RU"), DateTimeStyles.None, out date)
                && !DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return text;
            }
            return date.ToString(format.Replace("mm", "MM").Replace("nn", "mm"), CultureInfo.InvariantCulture);
        }
    }
}
