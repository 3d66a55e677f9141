/*
 * Tests the GET readers by inserting rows directly with db.Insert, whose return value serves as
 * the new row's key, and then checking what the readers build from those rows. The Material, Pasp
 * and Avk helpers at the end create the rows that several tests share. In these rows, type 12
 * marks an AVK act as a parent, 21 marks a passport and 23 a certificate. One test also copies
 * files into the Files store, and another replays the delete statements that Mi_Click_Delete
 * issues.
 */
using GALLERIO.Functions;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace GALLERIO.Tests
{
    /// <summary>The GET readers over a fresh database, in the program's Russian culture.</summary>
    public class ReaderTests
    {
        [Fact]
        public void Projects_and_their_objects_are_read_with_their_fields()
        {
            using (Db db = new Db())
            {
                int p = db.Insert("INSERT INTO Projects (ShortName, LongName) VALUES ('ПР', 'Проект')");
                int other = db.Insert("INSERT INTO Projects (ShortName, LongName) VALUES ('ДР', 'Другой')");
                db.Insert($"INSERT INTO Objects (ShortName, LongName, ID_Project) VALUES ('ОБ', 'Объект', {p})");
                db.Insert($"INSERT INTO Objects (ShortName, LongName, ID_Project) VALUES ('ЧУ', 'Чужой', {other})");

                // Projects must come back in the order they were inserted. The object of the
                // second project must not appear among the first project's objects, so Single also
                // checks that object filtering is done by ID_Project.
                Assert.Equal(new[] { "ПР", "ДР" }, GET.Get_Project.Get_All_Proj().Select(x => x.ShortName));
                Classes.Object o = GET.Get_Object.Get_Proj_Obj(p).Single();
                Assert.Equal("ОБ", o.ShortName);
                Assert.Equal("Объект", o.LongName);
            }
        }

        [Fact]
        public void Files_are_those_linked_to_the_record_under_its_category()
        {
            using (Db db = new Db())
            {
                int mine = db.Insert("INSERT INTO Files_All (FileName, Comment, GipersBD, GipersOrig, Hesh) VALUES ('a.pdf', 'скан', '46000.1.pdf', 'C:\\a.pdf', 'AB12')");
                int cert = db.Insert("INSERT INTO Files_All (FileName, Comment, GipersBD, GipersOrig, Hesh) VALUES ('b.pdf', '', '46000.2.pdf', 'C:\\b.pdf', 'CD34')");
                db.Insert($"INSERT INTO Files_Soot (Category_Parent, ID_Parent, ID_Files) VALUES (21, 5, {mine})");
                db.Insert($"INSERT INTO Files_Soot (Category_Parent, ID_Parent, ID_Files) VALUES (23, 5, {cert})");

                // Both files hang off parent 5, so only the category argument, 21 against 23,
                // picks out the first file here.
                OperFiles.Window1.FilesAll f = GET.Get_Files.files(21, 5).Single();

                Assert.Equal(new object[] { mine, "a.pdf", "скан", "46000.1.pdf", "C:\\a.pdf", "AB12" },
                    new object[] { f.IDfiles, f.FileNamefiles, f.Commentfiles, f.GipersBDfiles, f.GipersOrigfiles, f.Heshfiles });
            }
        }

        [Fact]
        public void Files_copied_one_after_another_are_stored_under_names_of_their_own()
        {
            using (Db db = new Db())
            {
                string source = Path.Combine(db.Folder, "scan.pdf");
                File.WriteAllText(source, "pdf");
                string work = Directory.CreateDirectory(Path.Combine(db.Folder, "work")).FullName;
                // The current directory is process-wide, and copy_file_to_base writes into a Files
                // folder under it. The test therefore points it at its own work folder and
                // restores it in finally, even when an assertion fails.
                string cwd = Directory.GetCurrentDirectory();
                Directory.SetCurrentDirectory(work);
                try
                {
                    // Copying the same source twice must give two distinct stored names that both
                    // keep the .pdf extension. Otherwise the second copy would overwrite the
                    // first.
                    string[] names = { My.Class1.copy_file_to_base(source), My.Class1.copy_file_to_base(source) };

                    Assert.NotEqual(names[0], names[1]);
                    Assert.All(names, n => Assert.EndsWith(".pdf", n));
                    Assert.All(names, n => Assert.True(File.Exists(work + "\\Files\\" + n)));
                }
                finally
                {
                    Directory.SetCurrentDirectory(cwd);
                }
            }
        }

        [Fact]
        public void Acts_of_a_material_without_a_unit_and_a_certificate_with_empty_numbers_are_read()
        {
            using (Db db = new Db())
            {
                db.Insert("INSERT INTO EdIzm_All (Name) VALUES ('т')");
                // This material has no EdIzm_Type01, so the unit row inserted above is left
                // unlinked and each act's IDe is expected to read as 0.
                int mat = db.Insert("INSERT INTO Material_All (Name, Type01) VALUES ('Песок', 'мелкий')");
                Avk(db, mat, 1);
                Avk(db, mat, 2);
                // The certificate gets only a name and a number, so its volume and volume flag
                // must read as 0.0 and 0 rather than failing on empty columns.
                db.Insert("INSERT INTO Sert (Name, Nomer) VALUES ('Сертификат', 'С-2')");

                var serts = GET.Get_Sert.Get_All_Sert();
                // The first argument 1 matches the RRD value that the Avk helper stores. The
                // passport and certificate lists are read first because the acts take their linked
                // documents from them.
                var avks = GET.Get_AVK.Get_All_AVK_s(1, GET.Get_Pasp.Get_All_Pasp(), serts);

                Assert.Equal(new object[] { "С-2", 0.0, 0 }, new object[] { serts.Single().Nomersert, serts[0].Vsert, serts[0].Trig_Vsert });
                Assert.Equal(new[] { "мелкий", "мелкий" }, avks.Select(a => a.Typeallm));
                Assert.All(avks, a => Assert.Equal(0, a.IDe));
            }
        }

        [Fact]
        public void An_act_gets_the_passports_and_certificates_linked_to_it_and_their_use()
        {
            using (Db db = new Db())
            {
                int mat = Material(db);
                int linked = Pasp(db, "Pasp", "П-1");
                Pasp(db, "Pasp", "П-2");
                int sert = Pasp(db, "Sert", "С-1");
                int a1 = Avk(db, mat, 2.5);
                int a2 = Avk(db, mat, 4);
                db.Insert($"INSERT INTO Soot_Docs (Type_Parent, ID_Parent, Type_Child, ID_Child) VALUES (12, {a1}, 21, {linked})");
                db.Insert($"INSERT INTO Soot_Docs (Type_Parent, ID_Parent, Type_Child, ID_Child) VALUES (12, {a2}, 21, {linked})");
                // The first act links П-1 only. The second links П-1 and certificate С-1, while
                // П-2 stays unlinked.
                db.Insert($"INSERT INTO Soot_Docs (Type_Parent, ID_Parent, Type_Child, ID_Child) VALUES (12, {a2}, 23, {sert})");

                var pasps = GET.Get_Pasp.Get_All_Pasp();
                var avks = GET.Get_AVK.Get_All_AVK_s(1, pasps, GET.Get_Sert.Get_All_Sert());

                Assert.Equal("П-1", avks[0].Pasps.Single().Nomerpasp);
                Assert.Empty(avks[0].Serts);
                Assert.Equal("С-1", avks[1].Serts.Single().Nomersert);
                // Used sums the volumes of every act linked to the passport: 2.5 from the first
                // act plus 4 from the second gives 6.5.
                Assert.Equal(6.5, pasps[0].Used);
                // DateOT is stored as 15 January 2026 and is read back in the Russian dd.MM.yyyy
                // form.
                Assert.Equal("15.01.2026", pasps[0].Datepasp);
            }
        }

        [Fact]
        public void Deleting_an_act_or_a_passport_as_Mi_Click_Delete_does_leaves_the_lists_readable()
        {
            using (Db db = new Db())
            {
                int mat = Material(db);
                int p1 = Pasp(db, "Pasp", "П-1");
                Pasp(db, "Pasp", "П-2");
                int a1 = Avk(db, mat, 1);
                int a2 = Avk(db, mat, 2);
                db.Insert($"INSERT INTO Soot_Docs (Type_Parent, ID_Parent, Type_Child, ID_Child) VALUES (12, {a1}, 21, {p1})");
                db.Insert($"INSERT INTO Soot_Docs (Type_Parent, ID_Parent, Type_Child, ID_Child) VALUES (12, {a2}, 21, {p1})");

                // The AVK-act branch
                RedBdAccess.Get.Vipolnit(My.Perem.con, "DELETE * FROM Soot_Docs WHERE Type_Parent = 12 AND ID_Parent = ?;", a1);
                // The act's links and material usage rows are removed before the act itself, in
                // the order that the Mi_Click_Delete act branch uses.
                RedBdAccess.Get.Vipolnit(My.Perem.con, "DELETE * FROM IspMat WHERE ID_AVK = ?;", a1);
                RedBdAccess.Get.Vipolnit(My.Perem.con, "DELETE * FROM AVK WHERE ID = " + a1 + ";");
                // With the first act gone, only the second act's volume of 2 still counts toward
                // П-1's Used.
                Assert.Equal(2.0, GET.Get_Pasp.Get_All_Pasp()[0].Used);

                // The passport branch
                RedBdAccess.Get.Vipolnit(My.Perem.con, "DELETE * FROM Files_Soot WHERE Category_Parent = 21 AND ID_Parent = " + p1 + ";");
                // Deleting the passport's links from acts first means that no act is left pointing
                // at a missing passport.
                RedBdAccess.Get.Vipolnit(My.Perem.con, "DELETE * FROM Soot_Docs WHERE Type_Child = 21 AND ID_Child = ?;", p1);
                RedBdAccess.Get.Vipolnit(My.Perem.con, "DELETE * FROM Pasp WHERE ID = " + p1 + ";");
                var pasps = GET.Get_Pasp.Get_All_Pasp();

                Assert.Equal("П-2", pasps.Single().Nomerpasp);
                // The remaining act had been linked only to П-1, so its passport list must now be
                // empty instead of failing on the dangling ID.
                Assert.Empty(GET.Get_AVK.Get_All_AVK_s(1, pasps, GET.Get_Sert.Get_All_Sert()).Single().Pasps);
            }
        }

        [Fact]
        public void An_acts_works_start_and_end_on_the_first_and_last_saved_dates()
        {
            using (Db db = new Db())
            {
                // The second OGR row, inserted below with no works or dates, checks that the
                // reader gives empty strings instead of failing on the absent dates.
                int ogr = db.Insert("INSERT INTO OGR (RRD, Oformlen, Nomer) VALUES (1, '01.04.2026', '1')");
                int w1 = db.Insert($"INSERT INTO OGR_SELECT (ID_OGR, Rabota) VALUES ({ogr}, 'Рытье')");
                int w2 = db.Insert($"INSERT INTO OGR_SELECT (ID_OGR, Rabota) VALUES ({ogr}, 'Засыпка')");
                db.Insert("INSERT INTO OGR (RRD) VALUES (1)");
                // Dates are inserted out of order (10 March before 3 March) and spread across two
                // works. Start must therefore be the earliest date over all works, 03.03, and stop
                // the latest, 21.03.
                foreach (string date in new[] { "10.03.2026", "03.03.2026" })
                {
                    // DateTime.Parse and the interpolation both use the current culture, so
                    // "10.03.2026" is read as 10 March under the Russian culture.
                    db.Insert($"INSERT INTO IspDate (ISPDATE, ID_OGR_SELECT) VALUES ('{DateTime.Parse(date)}', {w1})");
                }
                db.Insert($"INSERT INTO IspDate (ISPDATE, ID_OGR_SELECT) VALUES ('{DateTime.Parse("21.03.2026")}', {w2})");

                var ogrs = GET.Get_OGR.Get_all_OGR_RRD(1);

                Assert.Equal(new[] { "03.03.2026", "21.03.2026" }, new[] { ogrs[0].Datestartogr, ogrs[0].Datestopogr });
                Assert.Equal(new[] { "", "" }, new[] { ogrs[1].Datestartogr, ogrs[1].Datestopogr });
            }
        }

        static int Material(Db db)
        {
            int e = db.Insert("INSERT INTO EdIzm_All (Name) VALUES ('м')");
            // The cable material is linked to the unit 'м' through EdIzm_Type01, unlike the
            // unitless material in the earlier test.
            return db.Insert($"INSERT INTO Material_All (Name, Type01, EdIzm_Type01) VALUES ('Кабель', '3x2,5', {e})");
        }

        /// <summary>
        /// The Pasp and Sert tables share these columns, so one helper fills either of them. Each
        /// document is valid from 15.01.2026 to 15.01.2027, has volume 10, and has every flag set
        /// to 1.
        /// </summary>
        static int Pasp(Db db, string table, string nomer) =>
            db.Insert($"INSERT INTO {table} (Name, Nomer, DateOT, TrigDateOT, DateDO, TrigDateDO, V, TrigV, Comment) VALUES ('Документ', '{nomer}', '{new DateTime(2026, 1, 15)}', 1, '{new DateTime(2027, 1, 15)}', 1, 10, 1, '')");

        /// <summary>
        /// Under the Russian culture, ToString writes 2.5 as "2,5", which would split into two
        /// values in the VALUES list. The comma is therefore replaced with a dot before the volume
        /// goes into the SQL.
        /// </summary>
        static int Avk(Db db, int mat, double v) =>
            db.Insert($"INSERT INTO AVK (DateP, V, Mat, RRD, EdIzm, ID_ListRRD, Osmotr, Svoystva, Nomer) VALUES ('{new DateTime(2026, 2, 1)}', {v.ToString().Replace(",", ".")}, {mat}, 1, 1, 0, '', '', '1')");
    }
}
