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

        public static void Vipolnit(OleDbConnection con, string query)
        {
            bool closed = con.State == ConnectionState.Closed;
            if (closed) con.Open();
            try
            {
                new OleDbCommand(query, con).ExecuteNonQuery();
            }
            finally
            {
                if (closed) con.Close();
            }
        }

        /// <summary>
        /// Выполняет INSERT и возвращает ключ новой строки (SELECT @@IDENTITY на том же открытом подключении).
        /// </summary>
        public static string Insert_Get_Identity(OleDbConnection con, string query)
        {
            bool closed = con.State == ConnectionState.Closed;
            if (closed) con.Open();
            try
            {
                new OleDbCommand(query, con).ExecuteNonQuery();
                return Convert.ToString(new OleDbCommand("SELECT @@IDENTITY", con).ExecuteScalar());
            }
            finally
            {
                if (closed) con.Close();
            }
        }

        /// <summary>
        /// Первый столбец первой строки запроса в виде текста.
        /// </summary>
        public static string Get_ExecuteScalar(OleDbConnection con, string query)
        {
            bool closed = con.State == ConnectionState.Closed;
            if (closed) con.Open();
            try
            {
                return Convert.ToString(new OleDbCommand(query, con).ExecuteScalar());
            }
            finally
            {
                if (closed) con.Close();
            }
        }
    }
}
