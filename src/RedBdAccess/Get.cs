using System;
using System.Data;
using System.Data.OleDb;

namespace RedBdAccess
{
    /// <summary>
    /// Все запросы к базе BD2.accdb. Каждый метод открывает общее подключение, если оно закрыто,
    /// и оставляет его таким, каким нашел.
    /// </summary>
    public static class Get
    {
        public static DataTable Get_Table(OleDbConnection con, string query)
        {
            DataTable dt = new DataTable();
            OleDbDataAdapter da = new OleDbDataAdapter(query, con);
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Выполняет запрос; значения подставляются по порядку вместо его параметров "?".
        /// </summary>
        public static void Vipolnit(OleDbConnection con, string query, params object[] values)
        {
            Na_Podkluchenii(con, () =>
            {
                OleDbCommand cmd = new OleDbCommand(query, con);
                foreach (object value in values) cmd.Parameters.AddWithValue("?", value);
                return cmd.ExecuteNonQuery();
            });
        }

        /// <summary>
        /// Выполняет INSERT и возвращает ключ новой строки (SELECT @@IDENTITY на том же открытом подключении).
        /// </summary>
        public static string Insert_Get_Identity(OleDbConnection con, string query)
        {
            return Na_Podkluchenii(con, () =>
            {
                new OleDbCommand(query, con).ExecuteNonQuery();
                return Convert.ToString(new OleDbCommand("SELECT @@IDENTITY", con).ExecuteScalar());
            });
        }

        /// <summary>
        /// Первый столбец первой строки запроса в виде текста.
        /// </summary>
        public static string Get_ExecuteScalar(OleDbConnection con, string query)
        {
            return Na_Podkluchenii(con, () => Convert.ToString(new OleDbCommand(query, con).ExecuteScalar()));
        }

        // Выполняет действие на открытом подключении и закрывает его, если оно было закрыто
        private static T Na_Podkluchenii<T>(OleDbConnection con, Func<T> deystvie)
        {
            bool closed = con.State == ConnectionState.Closed;
            if (closed) con.Open();
            try
            {
                return deystvie();
            }
            finally
            {
                if (closed) con.Close();
            }
        }
    }
}
