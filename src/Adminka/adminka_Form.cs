/*
 * Lists the user tables of the shared connection on the left and shows the chosen table's rows in
 * a grid. zapusk has to run before any table is picked, because it stores the connection that both
 * event handlers use. Each place that needs the connection opens it only if it was closed and
 * closes it again afterwards, so a connection the caller left open stays open.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace Adminka
{
    /// <summary>
    /// Панель администратора: таблицы базы, строки выбранной таблицы; измененная ячейка
    /// сразу записывается в базу по ID.
    /// </summary>
    public class adminka_Form : Form
    {
        OleDbConnection con;
        ListBox LB_Tables = new ListBox() { Dock = DockStyle.Left, Width = 200 };
        DataGridView DGV_Table = new DataGridView() { Dock = DockStyle.Fill, AllowUserToAddRows = false };

        public adminka_Form()
        {
            Text = "Админка";
            Width = 1000;
            Height = 600;
            // The grid is added before the list because WinForms docks controls from the last
            // added to the first, so the list takes its 200 pixels on the left and the Fill grid
            // gets the rest.
            Controls.Add(DGV_Table);
            Controls.Add(LB_Tables);
            LB_Tables.SelectedIndexChanged += LB_Tables_SelectedIndexChanged;
            DGV_Table.CellValueChanged += DGV_Table_CellValueChanged;
        }

        /// <summary>
        /// Получает общее подключение и заполняет список таблиц пользователя.
        /// </summary>
        public void zapusk(OleDbConnection con)
        {
            this.con = con;
            bool closed = con.State == ConnectionState.Closed;
            if (closed) con.Open();
            DataTable tables = con.GetSchema("Tables");
            if (closed) con.Close();
            LB_Tables.Items.Clear();
            foreach (DataRow row in tables.Rows)
            {
                // Only rows typed "TABLE" are listed, so system tables are left out.
                if (row["TABLE_TYPE"].ToString() == "TABLE")
                {
                    LB_Tables.Items.Add(row["TABLE_NAME"].ToString());
                }
            }
        }

        private void LB_Tables_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LB_Tables.SelectedItem == null) return;
            DGV_Table.DataSource = RedBdAccess.Get.Get_Table(con, "SELECT * FROM " + LB_Tables.SelectedItem.ToString());
        }

        private void DGV_Table_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, which holds no data to write.
            if (e.RowIndex < 0) return;
            DataGridViewRow row = DGV_Table.Rows[e.RowIndex];
            string column = DGV_Table.Columns[e.ColumnIndex].Name;
            bool closed = con.State == ConnectionState.Closed;
            if (closed) con.Open();
            try
            {
                // OleDb binds "?" by position, so the new value must be added before the ID; the
                // names "@value" and "@id" play no part in matching. A table with no ID column
                // makes the ID lookup throw, and the catch below shows that as a message.
                OleDbCommand cmd = new OleDbCommand("UPDATE " + LB_Tables.SelectedItem.ToString() + " SET " + column + " = ? WHERE ID = ?", con);
                cmd.Parameters.AddWithValue("@value", row.Cells[e.ColumnIndex].Value);
                cmd.Parameters.AddWithValue("@id", row.Cells["ID"].Value);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ss)
            {
                MessageBox.Show(ss.Message);
            }
            finally
            {
                if (closed) con.Close();
            }
        }
    }
}
