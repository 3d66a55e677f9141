/*
 * Builds a fresh database holding one fully linked section, gathers its lists through the same GET
 * calls the main window uses, and checks both the tag rows for AVK and AOSR acts and what
 * Vigruz.Start_Massive writes. Template makes a .docx with one bookmark per tag. Export runs the
 * batch into an "out" folder under the test database. Bookmarks reads each bookmark's text back.
 * Teg picks one tag row's value. Tests run one at a time, as Db's assembly attribute sets, because
 * they all replace the same My.Perem.con.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using GALLERIO.Functions;
using PROZA_Export;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Xunit;

namespace GALLERIO.Tests
{
    /// <summary>
    /// Each test makes its own Db, so keys start afresh: the first AVK gets 1 and the second 2,
    /// which the expected file names rely on.
    /// </summary>
    public class ExportTests
    {
        /// <summary>A section with an organisation, its responsible person (category Cat), a material, two AVK acts, a passport with a stored file (File) and an OGR act using the first AVK.</summary>
        sealed class Section
        {
            /// <summary>
            /// Rrd is kept for reloading acts of the section, and Cat for building person tag names
            /// such as "OTV_" + Cat + "_RF1".
            /// </summary>
            public int Rrd, Cat;
            /// <summary>
            /// A random name, so the copy written into the shared Files folder does not clash with
            /// other files there.
            /// </summary>
            public string File;
            public Classes.Project Project;
            public Classes.Object Object;
            public ObservableCollection<Classes.Pasp> Pasps;
            public ObservableCollection<Classes.Sert> Serts;
            public ObservableCollection<Classes.AVK> Avks;
            public ObservableCollection<Classes.UricsRRD> Urics;
            public ObservableCollection<Classes.RRD_List> Lists;
            public ObservableCollection<Classes.FizicsObjectsCategory> Fizics;

            public Section(Db db)
            {
                int p = db.Insert("INSERT INTO Projects (ShortName, LongName) VALUES ('ПР', 'Проект')");
                int o = db.Insert($"INSERT INTO Objects (ShortName, LongName, ID_Project) VALUES ('ОБ', 'Объект', {p})");
                Rrd = db.Insert($"INSERT INTO Razdels (ShortName, LongName, ID_Object) VALUES ('ЭМ', 'Электрика', {o})");
                int u = db.Insert("INSERT INTO Urics_All (Fullname, AdresUr, Email) VALUES ('ООО Стройка', 'Москва', '')");
                int role = db.Insert("INSERT INTO Roly_All (Name) VALUES ('Подрядчик')");
                int up = db.Insert($"INSERT INTO Urics_Projects (ID_Project, ID_Urics, ID_Roly) VALUES ({p}, {u}, {role})");
                int uo = db.Insert($"INSERT INTO Urics_Objects (ID_Urics_Projects, ID_Objects) VALUES ({up}, {o})");
                db.Insert($"INSERT INTO Urics_RRD (ID_RRD, ID_UricsObjects) VALUES ({Rrd}, {uo})");
                Cat = db.Insert($"INSERT INTO Category (Name, ID_UricsObjects) VALUES ('Прораб', {uo})");
                int f = db.Insert("INSERT INTO Fizics_All (Surname, Name, Fathername, INN, NRS) VALUES ('Иванов', 'Иван', 'Иванович', '', '')");
                int d = db.Insert("INSERT INTO Dolgnost_All (Name) VALUES ('Мастер')");
                // Dates are stored as text in the Russian form "dd.MM.yyyy H:mm:ss", which the
                // expected output strings are built on.
                int fu = db.Insert($"INSERT INTO Fizics_UricsProjects (ID_UricsProjects, ID_FizicsAll, ID_DolgnostAll, DateOT, DateDO) VALUES ({up}, {f}, {d}, '01.01.2026 0:00:00', '31.12.2026 0:00:00')");
                int foc = db.Insert($"INSERT INTO FizicsObjects_Category (ID_FizicsUricsProjects, ID_Catgory) VALUES ({fu}, {Cat})");
                db.Insert($"INSERT INTO FizicsRRD_Category (ID_FizicsObjects_Category, ID_Category) VALUES ({foc}, {Cat})");
                int e = db.Insert("INSERT INTO EdIzm_All (Name) VALUES ('м')");
                int m = db.Insert($"INSERT INTO Material_All (Name, Type01, EdIzm_Type01, GOST) VALUES ('Кабель ВВГ', '3x2,5', {e}, 'ГОСТ 31996')");
                int l = db.Insert($"INSERT INTO RRD_List (ID_RRD, Shifr, Name, Datel, Numberl) VALUES ({Rrd}, 'ЭМ-1', 'План', '10.01.2026 0:00:00', '1')");
                // Only this first act is linked to the passport and used by the OGR act; the
                // second act, numbered 13, stands alone.
                int a1 = db.Insert($"INSERT INTO AVK (DateP, V, Mat, RRD, EdIzm, ID_ListRRD, Nomer) VALUES ('01.02.2026 0:00:00', 100, {m}, {Rrd}, {e}, {l}, '12')");
                db.Insert($"INSERT INTO AVK (DateP, V, Mat, RRD, EdIzm, ID_ListRRD, Nomer) VALUES ('05.02.2026 0:00:00', 50, {m}, {Rrd}, {e}, {l}, '13')");
                int pasp = db.Insert("INSERT INTO Pasp (Name, Nomer, DateOT, TrigDateOT, DateDO, TrigDateDO, V, TrigV, Comment) VALUES ('Паспорт', 'П-7', '15.01.2026 0:00:00', 1, '15.01.2027 0:00:00', 1, 100, 1, '')");
                // Links the passport to the first AVK, so s.Avks[0].Pasps holds exactly one
                // passport.
                db.Insert($"INSERT INTO Soot_Docs (Type_Parent, ID_Parent, Type_Child, ID_Child) VALUES (12, {a1}, 21, {pasp})");
                File = "test-" + Guid.NewGuid().ToString("N") + ".pdf";
                // The Files_All row points at the random stored name. The file itself is written
                // only by the batch test.
                int file = db.Insert($"INSERT INTO Files_All (FileName, GipersBD) VALUES ('pasp.pdf', '{File}')");
                db.Insert($"INSERT INTO Files_Soot (Category_Parent, ID_Parent, ID_Files) VALUES (21, {pasp}, {file})");
                // One OGR act with one work, from 01.03 to 02.03, which uses 30 of the first AVK's
                // 100.
                int ogr = db.Insert($"INSERT INTO OGR (RRD, Oformlen, Razresheno, Nomer, Ekz, DopSved, Podpisan, IsAct) VALUES ({Rrd}, '01.03.2026 0:00:00', 'Засыпка', '5', 2, '', 0, 1)");
                int os = db.Insert($"INSERT INTO OGR_SELECT (ID_OGR, Rabota, DataStart, DataStop) VALUES ({ogr}, 'Прокладка кабеля', '01.03.2026', '02.03.2026')");
                db.Insert($"INSERT INTO IspMat (ID_AVK, ID_OGR_SELECT, V) VALUES ({a1}, {os}, 30)");

                // Списки, как их собирает главное окно
                Project = GET.Get_Project.Get_All_Proj().Single();
                Object = GET.Get_Object.Get_Proj_Obj(p).Single();
                Pasps = GET.Get_Pasp.Get_All_Pasp();
                Serts = GET.Get_Sert.Get_All_Sert();
                // Passports and certificates are passed in so that each act carries the ones
                // linked to it.
                Avks = GET.Get_AVK.Get_All_AVK_s(Rrd, Pasps, Serts);
                Urics = GET.Get_Urics.Get_All_Urics_RRD(Rrd, GET.Get_Urics.Get_Urics_Objects(o, GET.Get_Urics.Get_All_Urics_Projects(p)));
                Lists = GET.Get_RRD_List.Get_all_RRD_List(Rrd);
                Fizics = GET.Get_Fizic.Fizics_Objects(Cat, up);
            }
        }

        [Fact]
        public void Avk_batch_fills_one_document_per_act_and_copies_the_passport_file()
        {
            using (Db db = new Db())
            {
                Section s = new Section(db);
                // Tags at even positions get placeholder text inside the bookmark and odd ones are
                // empty, so both ways Fill_Docx writes a value are covered.
                string template = Template(Path.Combine(db.Folder, "avk.docx"), "RF1", "RF2", "RF3", "OTV_" + s.Cat + "_RF1");
                // Written where Start_Massive looks for stored files; the Files folder must
                // already exist, and the finally below removes the file.
                string stored = Directory.GetCurrentDirectory() + "\\Files\\" + s.File;
                File.WriteAllText(stored, "pdf");
                try
                {
                    MassivStrok massiv = new MassivStrok() { name = "AVK", strokas = new List<Stroka>() };
                    foreach (Classes.AVK avk in s.Avks)
                    {
                        Stroka stroka = GET.AVK_for_vigruzka.Get_stroka_AVK(avk, s.Urics, s.Lists, s.Project, s.Object, s.Fizics);
                        stroka.Shablon = new Shablon() { FullAdres = template };
                        // The expected names "1_АВК от 01.02.2026.docx" show that Dateavk holds
                        // only the date, with nothing for Clean_Name to change.
                        stroka.NameFile = $"{avk.IDavk}_АВК от {avk.Dateavk}";
                        massiv.strokas.Add(stroka);
                    }
                    Classes.Pasp pasp = s.Avks[0].Pasps.Single();
                    // FileGiperBD is the stored name, so the copy gets its ".pdf" and is named
                    // "Паспорт П-7 от 15.01.2026_1.pdf".
                    massiv.strokas.Add(new Stroka() { NameFile = pasp.Namepasp + " " + pasp.Nomerpasp + " от " + pasp.Datepasp + "_1", FileGiperBD = pasp.Filespasp.Single().GipersBDfiles });

                    string folder = Export(db, massiv);

                    // Only the two acts become documents; the passport is copied as a .pdf.
                    Assert.Equal(2, Directory.GetFiles(folder, "*.docx").Length);
                    Dictionary<string, string> first = Bookmarks(folder + "1_АВК от 01.02.2026.docx");
                    Dictionary<string, string> second = Bookmarks(folder + "2_АВК от 05.02.2026.docx");
                    // Values come in template order, RF1, RF2, RF3 and then the person tag: date,
                    // number, material and surname.
                    Assert.Equal(new[] { "01.02.2026", "12", "Кабель ВВГ", "Иванов" }, first.Values);
                    Assert.Equal(new[] { "05.02.2026", "13", "Кабель ВВГ", "Иванов" }, second.Values);
                    Assert.Equal("pdf", File.ReadAllText(folder + "Паспорт П-7 от 15.01.2026_1.pdf"));
                }
                finally
                {
                    File.Delete(stored);
                }
            }
        }

        [Fact]
        public void Aosr_document_gets_the_act_and_its_materials_under_a_cleaned_name()
        {
            using (Db db = new Db())
            {
                Section s = new Section(db);
                // The AOSR template uses the tags RF1, RF6, RF7, RF13 and RF15, all in the main
                // body.
                string template = Template(Path.Combine(db.Folder, "aosr.docx"), "RF1", "RF6", "RF7", "RF13", "RF15");
                Classes.OGR ogr = GET.Get_OGR.Get_all_OGR_RRD(s.Rrd).Single();
                Stroka stroka = GET.OGR_for_vigruzka.Get_stroka_OGR(ogr, s.Urics, s.Avks, s.Project, s.Object, s.Pasps, s.Serts, s.Fizics);
                stroka.Shablon = new Shablon() { FullAdres = template };
                // Oformlenogr keeps its time, "01.03.2026 0:00:00", so the colons in the file name
                // turn into underscores.
                stroka.NameFile = $"{ogr.IDogr}_АОСР от {ogr.Oformlenogr}";

                string folder = Export(db, new MassivStrok() { name = "AOSR", strokas = new List<Stroka>() { stroka } });

                Dictionary<string, string> marks = Bookmarks(folder + "1_АОСР от 01.03.2026 0_00_00.docx");
                // The trailing "; " after the material and the passport survives because Make_Run
                // preserves spaces.
                Assert.Equal(new[] { "Прокладка кабеля;", "5", "01.03.2026 0:00:00", "Кабель ВВГ; ", "Паспорт П-7; " }, marks.Values);
            }
        }

        [Fact]
        public void Avk_act_without_a_sheet_lists_a_person_appointed_without_dates()
        {
            using (Db db = new Db())
            {
                Section s = new Section(db);
                // A third act with sheet key 0, so no sheet row matches it; its number is '14'.
                db.Insert($"INSERT INTO AVK (DateP, V, Mat, RRD, EdIzm, ID_ListRRD, Nomer) VALUES ('01.02.2026 0:00:00', 5, {s.Avks[0].IDm}, {s.Rrd}, {s.Avks[0].IDedizm}, 0, '14')");
                // Clears the appointment dates of every person in the database.
                RedBdAccess.Get.Vipolnit(My.Perem.con, "UPDATE Fizics_UricsProjects SET DateOT = '', DateDO = ''");
                // The acts are loaded again so the new act is included; Last() takes it.
                Classes.AVK avk = GET.Get_AVK.Get_All_AVK_s(s.Rrd, s.Pasps, s.Serts).Last();

                Stroka stroka = GET.AVK_for_vigruzka.Get_stroka_AVK(avk, s.Urics, s.Lists, s.Project, s.Object, s.Fizics);

                // Expected: number 14, an empty sheet, the person still listed by surname despite
                // having no dates, and "Н\Д" under RF8.
                Assert.Equal(new[] { "14", "", "Иванов", "Н\\Д" }, new[] { Teg(stroka, "Comment", "Номер АВК"), Teg(stroka, "Comment", "Лист РРД"), Teg(stroka, "is_tegs_for_document", "OTV_" + s.Cat + "_RF1"), Teg(stroka, "is_tegs_for_document", "OTV_" + s.Cat + "_RF8") });
            }
        }

        [Fact]
        public void Aosr_gets_a_work_added_after_the_act_was_loaded_with_its_saved_date()
        {
            using (Db db = new Db())
            {
                Section s = new Section(db);
                Classes.OGR ogr = GET.Get_OGR.Get_all_OGR_RRD(s.Rrd).Single();
                // The work is stored in the database and added by hand to the act already loaded,
                // with a date only in IspDate.
                int work = db.Insert($"INSERT INTO OGR_SELECT (ID_OGR, Rabota) VALUES ({ogr.IDogr}, 'Засыпка')");
                ogr.OGR_SELECTogr.Add(new Classes.OGR_SELECT() { IDzogr = work, ID_OGRzogr = ogr.IDogr, Rabotazogr = "Засыпка", IspMat = new ObservableCollection<Classes.IspMat>() });
                db.Insert($"INSERT INTO IspDate (ISPDATE, ID_OGR_SELECT) VALUES ('04.03.2026', {work})");

                Stroka stroka = GET.OGR_for_vigruzka.Get_stroka_OGR(ogr, s.Urics, s.Avks, s.Project, s.Object, s.Pasps, s.Serts, s.Fizics);

                // RF1 joins both works with "\n". RF3 and RF4 are both expected to be the saved
                // 04.03.2026, although the first work was stored with 01.03 and 02.03.
                Assert.Equal(new[] { "Прокладка кабеля;\nЗасыпка;", "04.03.2026", "04.03.2026" }, new[] { "RF1", "RF3", "RF4" }.Select(t => Teg(stroka, "is_tegs_for_document", t)));
            }
        }

        /// <summary>The value of the tag row whose column holds the text given.</summary>
        static string Teg(Stroka stroka, string column, string text) =>
            stroka.NonTable.Table.Rows.Cast<System.Data.DataRow>().Single(r => r[column].ToString() == text)["Znachenie"].ToString();

        static string Export(Db db, MassivStrok massiv)
        {
            // The trailing separator is needed because Start_Massive joins folder and name by
            // concatenation.
            string folder = Path.Combine(db.Folder, "out") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            Vigruz.Start_Massive(massiv, folder);
            return folder;
        }

        /// <summary>A .docx with one paragraph per bookmark; every other bookmark holds placeholder text, the rest are empty.</summary>
        static string Template(string path, params string[] tags)
        {
            using (WordprocessingDocument doc = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                Body body = new Body();
                for (int i = 0; i < tags.Length; i++)
                {
                    // The "tag:" label run comes before the bookmark start, so it stays outside
                    // the bookmark and outside what Bookmarks reads back.
                    Paragraph par = new Paragraph(new Run(new Text(tags[i] + ":") { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve }), new BookmarkStart() { Id = i.ToString(), Name = tags[i] });
                    // Even positions get a "___" run inside the bookmark, to be replaced; odd ones
                    // stay empty, so the value is inserted after the start.
                    if (i % 2 == 0)
                    {
                        par.Append(new Run(new Text("___")));
                    }
                    par.Append(new BookmarkEnd() { Id = i.ToString() });
                    body.Append(par);
                }
                // The main part is added once the body is complete, and disposing the document
                // saves the file.
                doc.AddMainDocumentPart().Document = new Document(body);
            }
            return path;
        }

        /// <summary>The text each bookmark holds, in document order.</summary>
        static Dictionary<string, string> Bookmarks(string path)
        {
            Dictionary<string, string> marks = new Dictionary<string, string>();
            Dictionary<string, string> open = new Dictionary<string, string>();
            using (WordprocessingDocument doc = WordprocessingDocument.Open(path, false))
            {
                // Only the body is read; text in headers and footers does not show up here.
                foreach (DocumentFormat.OpenXml.OpenXmlElement el in doc.MainDocumentPart.Document.Body.Descendants())
                {
                    if (el is BookmarkStart start)
                    {
                        // Open bookmarks are keyed by Id so that overlapping ones each collect
                        // text. Setting "" first means an empty bookmark still appears, and keys
                        // keep document order.
                        open[start.Id] = start.Name;
                        marks[start.Name] = "";
                    }
                    else if (el is BookmarkEnd end)
                    {
                        open.Remove(end.Id);
                    }
                    else if (el is Text text)
                    {
                        // Each text node goes to every bookmark open at that point. A Break is not
                        // Text, so a value written over two lines reads back joined with nothing
                        // between the lines.
                        foreach (string name in open.Values)
                        {
                            marks[name] += text.Text;
                        }
                    }
                }
            }
            return marks;
        }
    }
}
