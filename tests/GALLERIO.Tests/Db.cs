using System;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Threading;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace GALLERIO.Tests
{
    /// <summary>
    /// A fresh database made from BD2.sql in a temporary folder, set as the program's shared
    /// connection (My.Perem.con), in the program's Russian culture.
    /// </summary>
    public sealed class Db : IDisposable
    {
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "gallerio-" + Guid.NewGuid().ToString("N"));

        public Db()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("ru-RU");
            Directory.CreateDirectory(Folder);
            My.Perem.con = new OleDbConnection(My.Perem.con_string_start + Folder + "\\BD2.accdb");
        }

        public int Insert(string query) => int.Parse(RedBdAccess.Get.Insert_Get_Identity(My.Perem.con, query));

        public void Dispose()
        {
            My.Perem.con.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}
