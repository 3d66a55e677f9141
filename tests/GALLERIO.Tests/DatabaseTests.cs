/*
 * Checks the database helpers on a fresh database for each test. Insert_Get_Identity must return
 * the new row's key, and Get_Table must read that row back and leave the shared connection closed.
 * An Access-style "DELETE * ... WHERE ID = ?" with a positional value must remove just that row,
 * and its key must not be handed out again.
 */
using System.Data;
using Xunit;

namespace GALLERIO.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void Insert_Get_Identity_returns_the_new_key_and_Get_Table_reads_the_row_back()
        {
            using (Db db = new Db())
            {
                db.Insert("INSERT INTO Projects (ShortName, LongName) VALUES ('P1', 'Первый')");
                int id = db.Insert("INSERT INTO Projects (ShortName, LongName) VALUES ('P2', 'Второй')");

                DataTable dt = RedBdAccess.Get.Get_Table(My.Perem.con, "SELECT ID, ShortName, LongName FROM Projects WHERE ID = " + id);

                // The second insert into the empty table is expected to get key 2.
                Assert.Equal(2, id);
                Assert.Equal("Второй", dt.Rows[0]["LongName"].ToString());
                // The helpers open a closed connection themselves and must close it again.
                Assert.Equal(ConnectionState.Closed, My.Perem.con.State);
            }
        }

        [Fact]
        public void Delete_star_removes_only_the_row_named_and_its_ID_is_not_given_again()
        {
            using (Db db = new Db())
            {
                db.Insert("INSERT INTO Projects (ShortName, LongName) VALUES ('P1', 'Первый')");
                int last = db.Insert("INSERT INTO Projects (ShortName, LongName) VALUES ('P2', 'Второй')");

                RedBdAccess.Get.Vipolnit(My.Perem.con, "DELETE * FROM Projects WHERE ID = ?;", last);
                int next = db.Insert("INSERT INTO Projects (ShortName, LongName) VALUES ('P3', 'Третий')");

                DataTable dt = RedBdAccess.Get.Get_Table(My.Perem.con, "SELECT ShortName FROM Projects");
                Assert.Equal(new[] { "P1", "P3" }, new[] { dt.Rows[0]["ShortName"].ToString(), dt.Rows[1]["ShortName"].ToString() });
                // Keys 1 and 2 were given and 2 was deleted; the next insert must get 3, not 2
                // again.
                Assert.Equal(last + 1, next);
            }
        }
    }
}
