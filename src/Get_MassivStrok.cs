/*
 * Gathers the data for exporting acts into fill-in documents, together with the database lookups
 * that feed it. massivStrok fills a MassivStrok with Stroka entries, one per OGR or AVK act, each
 * holding a template path and a NonTable of tag, value and comment rows; the AVK export also adds
 * passport and certificate tags and one file-only entry per attached file. OGR_for_vigruzka and
 * AVK_for_vigruzka build the tag rows, using Spisok_Otvetstvennih for the people valid on the act
 * date. The other classes load projects, objects, entities, people, units, materials, templates
 * and OGR works.
 */
using GALLERIO.Functions;
using PROZA_Export;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.Linq;

namespace GALLERIO
{
    namespace Functions
    {
        public static partial class GET
        {
            public static class massivStrok
            {

                /// <summary>
                /// Fills massivStrok for the AOSR export. All entries get the active type-31
                /// template of ID_Razdels, resolved once before the loop. When no template is
                /// found, the path is "" after a message box.
                /// </summary>
                public static MassivStrok ADD_MassivStrok_AOSR(MassivStrok massivStrok, ObservableCollection<Classes.AVK> aVKs, int ID_Razdels, ObservableCollection<Classes.UricsRRD> uricsRRDs, ObservableCollection<Classes.RRD_List> rRD_Lists, Classes.Project mtp, Classes.Object mto, ObservableCollection<Classes.Pasp> pasps, ObservableCollection<Classes.Sert> serts, ObservableCollection<Classes.OGR> oGRs, ObservableCollection<Classes.FizicsObjectsCategory> All_Fizics_Objects)
                {
                    // strokas is replaced, not appended to, so calling this twice on one
                    // MassivStrok keeps only the entries of the second call.
                    massivStrok.strokas = new List<Stroka>();
                    massivStrok.name = "AOSR";

                    string FullAdress = GET.Giperss.Get_Giperss_Shablon(31, ID_Razdels);

                    Shablon shablon = new Shablon();
                    shablon.FullAdres = FullAdress;

                    // The loop stops at the first null OGR, so any acts after it are not exported.
                    foreach (Classes.OGR oGR in oGRs)
                    {
                        if (oGR == null)
                        {
                            break;
                        }

                        // Each OGR gives one Stroka whose NonTable holds its tags. Get_stroka_OGR
                        // also recomputes the work text and the start and stop dates on oGR
                        // through Raboty_i_Daty, so the act object passed in is changed as a side
                        // effect.
                        Stroka stroka = Functions.GET.OGR_for_vigruzka.Get_stroka_OGR(oGR, uricsRRDs, aVKs, mtp, mto, pasps, serts, All_Fizics_Objects);
                        stroka.Shablon = shablon;
                        // The file name is the act ID, the AOSR label and the Oformlenogr text.
                        // Example: ID 7 with Oformlenogr "x" gives "7_АОСР от x".
                        stroka.NameFile = $"{oGR.IDogr.ToString()}_АОСР от {oGR.Oformlenogr}";
                        // This entry has a template and tag rows, no table part and an empty
                        // FileGiperBD. The file-only entries of the AVK export are the reverse:
                        // they have no template and no tags, only FileGiperBD.
                        stroka.IsTable = null;
                        stroka.FileGiperBD = "";
                        massivStrok.strokas.Add(stroka);
                    }

                    return massivStrok;
                }

                /// <summary>
                /// Fills massivStrok for the AVK export, replacing any earlier strokas. For each
                /// AVK it adds the AVK's tag entry and appends passport and certificate tags to
                /// that entry's table. After that it adds one file-only entry per file of each
                /// passport and certificate. The resulting list therefore runs AVK entry, then its
                /// files, then the next AVK entry.
                /// </summary>
                public static MassivStrok ADD_MassivStrok_AVK(MassivStrok massivStrok, ObservableCollection<Classes.AVK> aVKs, int ID_Razdels, ObservableCollection<Classes.UricsRRD> uricsRRDs, ObservableCollection<Classes.RRD_List> rRD_Lists, Classes.Project mtp, Classes.Object mto, ObservableCollection<Classes.Pasp> pasps, ObservableCollection<Classes.Sert> serts, ObservableCollection<Classes.FizicsObjectsCategory> All_Fizics_Objects)
                {
                    massivStrok.strokas = new List<Stroka>();
                    massivStrok.name = "AVK";

                    // All AVK entries use the active type-18 template of ID_Razdels.
                    string FullAdress = GET.Giperss.Get_Giperss_Shablon(18, ID_Razdels);

                    Shablon shablon = new Shablon();
                    shablon.FullAdres = FullAdress;

                    // Shows the resolved template path before any entry is built; the path is
                    // empty when Get_Giperss_Shablon found nothing. MessageBox.Show is modal, so
                    // the export waits until the box is closed.
                    System.Windows.MessageBox.Show(FullAdress);

                    foreach (Classes.AVK aVK in aVKs)
                    {
                        // A null AVK ends the loop, and any AVKs after it are not exported.
                        if (aVK == null)
                        {
                            break;
                        }

                        // Builds the fixed tags RF1 to RF33 and the responsible-person tags for
                        // this AVK. The sheet fields are looked up in rRD_Lists by the AVK's
                        // ID_ListRRD.
                        Stroka stroka = Functions.GET.AVK_for_vigruzka.Get_stroka_AVK(aVK, uricsRRDs, rRD_Lists, mtp, mto, All_Fizics_Objects);
                        stroka.Shablon = shablon;
                        // Example: an AVK with ID 12 and Dateavk text "d" gets the file name
                        // "12_АВК от d".
                        stroka.NameFile = $"{aVK.IDavk.ToString()}_АВК от {aVK.Dateavk}";
                        stroka.IsTable = null;
                        stroka.FileGiperBD = "";
                        massivStrok.strokas.Add(stroka);

                        // The passport and certificate rows below are added to the table read from
                        // this AVK's Stroka. They are therefore filled by the same template as the
                        // AVK's own tags.
                        DataTable dt = stroka.NonTable.Table;
                        int c = 1;


                        //Получаем теги для файлов


                        for (int i = dt.Rows.Count - 1; i > -1; i--)
                        {
                            if (dt.Rows[i]["is_tegs_for_document"].ToString().StartsWith("RF"))
                            {
                                // Remove(0, 2) strips the RF prefix: "RF33" leaves "33", and c is
                                // set to 34.
                                c = int.Parse(dt.Rows[i]["is_tegs_for_document"].ToString().Remove(0, 2)) + 1;
                                break;
                            }
                        }

                        //Паспорта---------------------------------------------------------------------------------------
                        foreach (Classes.Pasp el in Get_ChildSootDocs.GetList_ChildSootDocs("12", aVK.IDavk.ToString(), "21").Select(id => Get_Pasp.Get_one_Pasp(id, pasps)))
                        {
                            // The five tags per passport are, in order, name, number, start date,
                            // end date and comment. The Comment column carries the human-readable
                            // label of each tag.
                            DataRow dataRow = dt.NewRow();

                            dataRow["is_tegs_for_document"] = "RF" + c;
                            c++;
                            dataRow["Znachenie"] = el.Namepasp;
                            dataRow["Comment"] = "Наименование паспорта";
                            dt.Rows.Add(dataRow);

                            dataRow = dt.NewRow();
                            dataRow["is_tegs_for_document"] = "RF" + c;
                            c++;
                            dataRow["Znachenie"] = el.Nomerpasp;
                            dataRow["Comment"] = "Номер паспорта";
                            dt.Rows.Add(dataRow);

                            dataRow = dt.NewRow();
                            dataRow["is_tegs_for_document"] = "RF" + c;
                            c++;
                            dataRow["Znachenie"] = el.Datepasp;
                            dataRow["Comment"] = "Дата паспорта";
                            dt.Rows.Add(dataRow);

                            dataRow = dt.NewRow();
                            dataRow["is_tegs_for_document"] = "RF" + c;
                            c++;
                            dataRow["Znachenie"] = el.DateDopasp;
                            dataRow["Comment"] = "Дата окончания паспорта";
                            dt.Rows.Add(dataRow);

                            dataRow = dt.NewRow();
                            dataRow["is_tegs_for_document"] = "RF" + c;
                            c++;
                            dataRow["Znachenie"] = el.Commentpasp;
                            dataRow["Comment"] = "Комментарий паспорта";
                            dt.Rows.Add(dataRow);

                            // i numbers the files of the current passport from 1 and restarts for
                            // the next passport.
                            int i = 1;
                            //Добавляем строки файлов
                            foreach (OperFiles.Window1.FilesAll file1 in el.Filespasp)
                            {
                                // One file-only entry is added per attached file: it has no
                                // template and no tag table, only the stored FileGiperBD
                                // reference. Example: name "P", number "5" and date "d" give "P 5
                                // от d_1", then "P 5 от d_2".
                                Stroka stroka1 = new Stroka();
                                stroka1.NameFile = el.Namepasp + " " + el.Nomerpasp + " от " + el.Datepasp + "_" + i.ToString();
                                stroka1.IsTable = null;
                                stroka1.NonTable = null;
                                stroka1.FileGiperBD = file1.GipersBDfiles;
                                stroka1.Shablon = null;

                                massivStrok.strokas.Add(stroka1);
                                i++;
                            }

                        }
                        //------------------------------------------------------------------------------------------------

                        //Сертификаты+++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++
                        foreach (Classes.Sert el in Get_ChildSootDocs.GetList_ChildSootDocs("12", aVK.IDavk.ToString(), "23").Select(id => Get_Sert.Get_one_Sert(id, serts)))
                        {
                            // Certificate tags are, in order, name, number, start date, end date
                            // and comment, the same order as for passports.
                            DataRow dataRow = dt.NewRow();

                            dataRow["is_tegs_for_document"] = "RF" + c;
                            c++;
                            dataRow["Znachenie"] = el.Namesert;
                            dataRow["Comment"] = "Наименование сретификата";
                            dt.Rows.Add(dataRow);

                            dataRow = dt.NewRow();
                            dataRow["is_tegs_for_document"] = "RF" + c;
                            c++;
                            dataRow["Znachenie"] = el.Nomersert;
                            dataRow["Comment"] = "Номер сретификата";
                            dt.Rows.Add(dataRow);

                            dataRow = dt.NewRow();
                            dataRow["is_tegs_for_document"] = "RF" + c;
                            c++;
                            dataRow["Znachenie"] = el.Datesert;
                            dataRow["Comment"] = "Дата сретификата";
                            dt.Rows.Add(dataRow);

                            dataRow = dt.NewRow();
                            dataRow["is_tegs_for_document"] = "RF" + c;
                            c++;
                            dataRow["Znachenie"] = el.DateDosert;
                            dataRow["Comment"] = "Дата окончания сретификата";
                            dt.Rows.Add(dataRow);

                            dataRow = dt.NewRow();
                            dataRow["is_tegs_for_document"] = "RF" + c;
                            c++;
                            dataRow["Znachenie"] = el.Commentsert;
                            dataRow["Comment"] = "Комментарий сретификата";
                            dt.Rows.Add(dataRow);

                            // File numbering restarts at 1 for each certificate.
                            int i = 1;
                            //Добавляем строки файлов
                            foreach (OperFiles.Window1.FilesAll file1 in el.Filessert)
                            {
                                Stroka stroka1 = new Stroka();
                                stroka1.NameFile = el.Namesert + " " + el.Nomersert + " от " + el.Datesert + "_" + i.ToString();
                                stroka1.IsTable = null;
                                stroka1.NonTable = null;
                                stroka1.FileGiperBD = file1.GipersBDfiles;
                                stroka1.Shablon = null;

                                massivStrok.strokas.Add(stroka1);
                                i++;
                            }
                        }
                        //+++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++

                    }

                    // Returns massivStrok with its rebuilt strokas list.
                    return massivStrok;
                }
            }

            /// <summary>
            /// Turns one OGR act into a Stroka whose NonTable lists tag, value and comment rows for
            /// filling a template.
            /// </summary>
            public static class OGR_for_vigruzka
            {
                /// <summary>
                /// Fixed tags RF1 to RF12 come first. The responsible-person tags follow if the act
                /// has a usable Oformlenogr date, and then RF13 to RF22 with the material, passport
                /// and certificate lists. The person block never changes c, so RF13 to RF22 keep
                /// their numbers whether or not people are listed.
                /// </summary>
                public static Stroka Get_stroka_OGR(Classes.OGR SI, ObservableCollection<Classes.UricsRRD> uricsRRDs, ObservableCollection<Classes.AVK> aVKs, Classes.Project mtp, Classes.Object mto, ObservableCollection<Classes.Pasp> pasps, ObservableCollection<Classes.Sert> serts, ObservableCollection<Classes.FizicsObjectsCategory> All_Fizics_Objects)
                {
                    Stroka stroka = new Stroka();
                    // Работы и даты по текущему списку работ акта, с добавленными после загрузки
                    Get_OGR.Raboty_i_Daty(SI);

                    // The table name is the act ID followed by "_non_table", for example
                    // "7_non_table".
                    DataTable dataTable = new DataTable();
                    dataTable.TableName = SI.IDogr.ToString() + "_non_table";

                    // The three columns are added without a type, so DataColumn makes them string
                    // columns, and non-text values such as Ekzogr are stored as text.
                    dataTable.Columns.Add("is_tegs_for_document");
                    dataTable.Columns.Add("Znachenie");
                    dataTable.Columns.Add("Comment");



                    // c is the running tag number: each row takes "RF" + c and then increments c,
                    // so the first row is RF1.
                    int c = 1;
                    DataRow dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    // Rabotaogr holds the joined work texts from RabotaAllOGR, with a line break
                    // between works.
                    dataRow["Znachenie"] = SI.Rabotaogr;
                    dataRow["Comment"] = "Работы";
                    dataTable.Rows.Add(dataRow);




                    // Ekzogr takes RF2. The start and stop dates set by Raboty_i_Daty, which are
                    // the earliest and latest IspDate of all works or "" when there are none, take
                    // RF3 and RF4.
                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Ekzogr;
                    dataRow["Comment"] = "Экземпляров";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Datestartogr;
                    dataRow["Comment"] = "Дата начала работ";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Datestopogr;
                    dataRow["Comment"] = "Дата окончания работ";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.DopSvedogr;
                    dataRow["Comment"] = "Дополнительные сведения";
                    dataTable.Rows.Add(dataRow);

                    // Nomerogr and Oformlenogr take RF6 and RF7, and Razreshenoogr takes RF8.
                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Nomerogr;
                    dataRow["Comment"] = "Номер АОСР";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Oformlenogr;
                    dataRow["Comment"] = "Дата АОСР";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Razreshenoogr;
                    dataRow["Comment"] = "Последующие работы";
                    dataTable.Rows.Add(dataRow);

                    // The object and project names take RF9 to RF12, in the same order as in the
                    // AVK export.
                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = mto.ShortName;
                    dataRow["Comment"] = "Объект краткое наименование";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = mto.LongName;
                    dataRow["Comment"] = "Объект полное наименование";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = mtp.ShortName;
                    dataRow["Comment"] = "Проект краткое наименование";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = mtp.LongName;
                    dataRow["Comment"] = "Проект полное наименование";
                    dataTable.Rows.Add(dataRow);

                    //"Общий список ответственных лиц
                    if (SI.Oformlenogr.Length > 4)
                    {
                        // People are chosen per legal entity in uricsRRDs for the act date parsed
                        // from Oformlenogr.
                        DataSet dataSets = GET.Spisok_Otvetstvennih.Get_Spisok_Otvetstvennih(DateTime.Parse(SI.Oformlenogr), uricsRRDs);

                        // Each table is one category, named OTV_ followed by the category ID. i
                        // counts across all cells of the table, row by row and then column by
                        // column. With twelve columns, the first person's surname is tagged
                        // OTV_5_RF1 and the second person's surname OTV_5_RF13.
                        foreach (DataTable dataTable1 in dataSets.Tables)
                        {
                            int i = 1;
                            foreach (DataRow dataRow1 in dataTable1.Rows)
                            {
                                foreach (DataColumn column in dataTable1.Columns)
                                {
                                    dataRow = dataTable.NewRow();
                                    dataRow["is_tegs_for_document"] = dataTable1.TableName + "_RF" + i.ToString();
                                    // The value is the cell text. Cells that were never set, such
                                    // as the initial of an empty name, hold DBNull, which gives
                                    // "".
                                    dataRow["Znachenie"] = dataRow1[column.ColumnName].ToString();
                                    dataRow["Comment"] = "Данные отв. лица (" + column.ColumnName + ") " + dataTable1.TableName;
                                    dataTable.Rows.Add(dataRow);
                                    i++;
                                }
                            }
                        }
                    }


                    // These strings collect, across all works of the act, the materials used and
                    // the passports and certificates linked to their AVKs. Every entry ends with
                    // "; ", so a non-empty list ends with a trailing separator.
                    string Namemat = "";
                    string NameMatVBD = "";
                    string Pasps_Name_Nomer = ""; //Паспорта
                    string Pasps_Nomer = "";
                    string Pasps_Nomer_Date = "";
                    string Pasps_Name_Nomer_Date = "";
                    string Serts_Name_Nomer = ""; //Сертификаты
                    string Serts_Nomer_Date = "";
                    string Serts_Name_Nomer_Date = "";
                    string Serts_Nomer = "";

                    // For each work, the used materials are queried again by its IDzogr through
                    // Get_OGR_Select_ispMatInfos. Their AVKs must be in aVKs, because that method
                    // resolves them with First.
                    foreach (Classes.OGR_SELECT os in SI.OGR_SELECTogr)
                    {
                        ObservableCollection<Classes.IspMatInfo> ispMatInfos = Functions.GET.Get_OGR.Get_OGR_Select_ispMatInfos(os.IDzogr, aVKs);
                       
                        foreach (Classes.IspMatInfo el in ispMatInfos)
                        {
                            // Namemat gets the AVK material name. NameMatVBD gets the name with
                            // the Type01 unit, then the used volume in the current culture, with
                            // the AVK unit directly after it and no space. Example: name "Pipe
                            // mm", V 12.5 and unit "m" give "Pipe mm 12.5m; ", or 12,5 under a
                            // comma culture.
                            Namemat = Namemat + el.AVK.Namem + "; ";
                            NameMatVBD = NameMatVBD + el.IspMat.NameMatispmat + " " + el.IspMat.Vispmat.ToString() + el.IspMat.EdIzmName + "; ";
                        }

                        // Passports are those linked to the AVKs of the work's IspMat rows.
                        // Nothing is deduplicated, so a passport whose AVK is used in two works,
                        // or twice in one work, is listed twice.
                        ObservableCollection<Classes.Pasp> OGRpasps = Functions.GET.Get_Pasp.Get_OGR_Select_IspPasps(os.IDzogr, pasps);

                        foreach (Classes.Pasp el in OGRpasps)
                        {
                            // Each passport is written in four variants: name and number; number
                            // alone; name, number and date; and number and date. " от " joins the
                            // number to the date.
                            Pasps_Name_Nomer = Pasps_Name_Nomer + el.Namepasp + " " + el.Nomerpasp + "; ";
                            Pasps_Nomer = Pasps_Nomer + el.Nomerpasp + "; ";
                            Pasps_Name_Nomer_Date = Pasps_Name_Nomer_Date + el.Namepasp + " " + el.Nomerpasp + " от " + el.Datepasp + "; ";
                            Pasps_Nomer_Date = Pasps_Nomer_Date + el.Nomerpasp + " от " + el.Datepasp + "; ";
                        }

                        // Certificates are gathered the same way and in the same four variants as
                        // passports.
                        ObservableCollection<Classes.Sert> OGRserts = Functions.GET.Get_Sert.Get_OGR_Select_IspSerts(os.IDzogr, serts);

                        foreach (Classes.Sert el in OGRserts)
                        {
                            Serts_Name_Nomer = Serts_Name_Nomer + el.Namesert + " " + el.Nomersert + "; ";
                            Serts_Nomer = Serts_Nomer + el.Nomersert + "; ";
                            Serts_Name_Nomer_Date = Serts_Name_Nomer_Date + el.Namesert + " " + el.Nomersert + " от " + el.Datesert + "; ";
                            Serts_Nomer_Date = Serts_Nomer_Date + el.Nomersert + " от " + el.Datesert + "; ";
                        }
                    }

                    // The aggregated lists take RF13 to RF22 in this order: materials, materials
                    // with volume, the four passport variants, then the four certificate variants.
                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = Namemat;
                    dataRow["Comment"] = "Общий список материалов";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = NameMatVBD;
                    dataRow["Comment"] = "Общий список материалов с количеством";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = Pasps_Name_Nomer;
                    dataRow["Comment"] = "Общий список паспортов";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = Pasps_Nomer;
                    dataRow["Comment"] = "Общий список паспортов номера";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = Pasps_Name_Nomer_Date;
                    dataRow["Comment"] = "Общий список паспортов и даты";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = Pasps_Nomer_Date;
                    dataRow["Comment"] = "Общий список паспортов номера и даты";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = Serts_Name_Nomer;
                    dataRow["Comment"] = "Общий список сертификатов";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = Serts_Nomer;
                    dataRow["Comment"] = "Общий список сертификатов номера";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = Serts_Name_Nomer_Date;
                    dataRow["Comment"] = "Общий список сертификатов и даты";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = Serts_Nomer_Date;
                    dataRow["Comment"] = "Общий список сертификатов номера и даты";
                    dataTable.Rows.Add(dataRow);

                    // The table is wrapped in a NonTable and attached to the Stroka. NameFile,
                    // Shablon and IsTable are left for the caller to set.
                    NonTable nonTable = new NonTable();
                    nonTable.Table = dataTable;
                    stroka.NonTable = nonTable;

                    return stroka;
                }
            }

            /// <summary>
            /// For a document date, lists the people of each legal entity's categories whose order
            /// period covers that date.
            /// </summary>
            public static class Spisok_Otvetstvennih
            {
                /// <summary>
                /// Returns one DataTable per category of each UricsRRD's Urics_Objects record, even
                /// when no person qualifies, so the number of tables does not depend on the date. A
                /// person is kept when DateOTfu is on or before DateDoc and DateDOfu is on or after
                /// it; both bounds are inclusive.
                /// </summary>
                public static DataSet Get_Spisok_Otvetstvennih(DateTime DateDoc, ObservableCollection<Classes.UricsRRD> uricsRRDs)
                {
                    DataSet dataSet = new DataSet();

                    foreach (Classes.UricsRRD uricsRRD in uricsRRDs)
                    {
                        // Categories are queried for each UricsRRD by its IDuo. People are loaded
                        // for each category and the UricsRRD's IDup through Fizics_RRDs, which
                        // runs several further queries.
                        foreach (Classes.Category category in Functions.GET.Get_Category.Get_UricsObjectsCategory(uricsRRD.IDuo))
                        {
                            //Все ответственные лица------------------------------------------------
                            DataTable otv = new DataTable();
                            otv.TableName = "OTV_" + category.IDuoc.ToString();

                            // The twelve columns are in a fixed order. The exports turn each cell
                            // into one tag, so this order sets the tag numbers; for example,
                            // Должность is the tenth column of each person.
                            otv.Columns.Add("Фамилия");
                            otv.Columns.Add("Ф.");
                            otv.Columns.Add("Имя");
                            otv.Columns.Add("И.");
                            otv.Columns.Add("Отчество");
                            otv.Columns.Add("О.");
                            otv.Columns.Add("Номер приказа");
                            otv.Columns.Add("Дата ОТ");
                            otv.Columns.Add("Дата ДО");
                            otv.Columns.Add("Должность");
                            otv.Columns.Add("Организация");
                            otv.Columns.Add("Адрес");

                            foreach (Classes.FizicsRRDCategory fu in GET.Get_Fizic.Fizics_RRDs(category.IDuoc, uricsRRD.IDup))
                            {
                                // A missing date ("Н\Д") sets no bound: no start date means no
                                // lower bound, no end date no upper bound.
                                DateTime DOT = DateTime.TryParse(fu.DateOTfu, out DateTime ot) ? ot : DateTime.MinValue;
                                DateTime DDO = DateTime.TryParse(fu.DateDOfu, out DateTime dd) ? dd : DateTime.MaxValue;
                                // Example: with an empty DateOTfu and a DateDOfu earlier than
                                // DateDoc, DOT is MinValue and passes, but DDO fails, so the
                                // person is left out.
                                if (DOT <= DateDoc)
                                {
                                    if (DDO >= DateDoc)
                                    {
                                        DataRow dataRow = otv.NewRow();
                                        dataRow["Фамилия"] = fu.Surnamef;
                                        // An initial is the first character plus a dot. An empty
                                        // name leaves its initial column unset.
                                        if (fu.Surnamef.Length > 0)
                                        {
                                            dataRow["Ф."] = fu.Surnamef.Substring(0, 1) + ".";
                                        }

                                        dataRow["Имя"] = fu.Namef;
                                        if (fu.Namef.Length > 0)
                                        {
                                            dataRow["И."] = fu.Namef.Substring(0, 1) + ".";
                                        }

                                        dataRow["Отчество"] = fu.Fathernamef;
                                        if (fu.Fathernamef.Length > 0)
                                        {
                                            dataRow["О."] = fu.Fathernamef.Substring(0, 1) + ".";
                                        }

                                        dataRow["Номер приказа"] = fu.Nomerfu;
                                        dataRow["Дата ОТ"] = fu.DateOTfu;
                                        dataRow["Дата ДО"] = fu.DateDOfu;
                                        dataRow["Должность"] = fu.Named;
                                        // The organization and address come from the UricsRRD and
                                        // are the same for every person in its categories.
                                        dataRow["Организация"] = uricsRRD.Fullname;
                                        dataRow["Адрес"] = uricsRRD.AdresUr;

                                        otv.Rows.Add(dataRow);
                                    }
                                }
                            }
                            // The table is added even when it has no rows. Table names in a
                            // DataSet must be unique, so Tables.Add throws DuplicateNameException
                            // if two UricsRRD entries reach the same category ID.
                            dataSet.Tables.Add(otv);
                            //--------------------------------------------------------------------
                        }
                    }



                    return dataSet;
                }
            }

            /// <summary>
            /// Expands stored work dates into a day-by-day list, and reads those dates from
            /// IspDate.
            /// </summary>
            public static class Calendar
            {
                /// <summary>
                /// Expects startStopDates to be non-empty and in ascending order, with the first
                /// element the earliest and the last the latest; First throws on an empty list.
                /// Returns every day from the first to the last date, each marked as selected when
                /// it is one of the stored dates.
                /// </summary>
                public static ObservableCollection<Classes.DateWithChoiceVM> Get_Full_Calendar(ObservableCollection<DateTime> startStopDates)
                {
                    ObservableCollection<Classes.DateWithChoiceVM> allDaysCalendar = new ObservableCollection<Classes.DateWithChoiceVM>();

                    allDaysCalendar.Add(new Classes.DateWithChoiceVM()
                    {
                        Value = startStopDates.First().ToShortDateString(),
                        IsSelected = true
                    });

                    // The loop starts the day after the first date, because the first day was
                    // added above as selected.
                    DateTime dateTime = startStopDates.First();

                    dateTime = dateTime.AddDays(1);

                    // Only days strictly between the first and the last date are checked. Example:
                    // days 1, 3 and 5 give 1 selected, 2 not, 3 selected, 4 not, and 5 selected.
                    for (DateTime t = dateTime; t < startStopDates.Last(); t = t.AddDays(1))
                    {
                        bool Trig = false;

                        // The last element is not compared, because the final day is added
                        // separately after the loop. The comparison is by exact DateTime, so a
                        // time part on a stored date would prevent a match.
                        for (int i = 0; i < (startStopDates.Count() - 1); i++)
                        {
                            if (t == startStopDates[i])
                            {
                                Trig = true;
                                break;
                            }
                        }

                        allDaysCalendar.Add(new Classes.DateWithChoiceVM()
                        {
                            Value = t.ToShortDateString(),
                            IsSelected = Trig
                        });
                    }



                    // With a single date the loop does not run, and that day is added twice, once
                    // as first and once as last.
                    allDaysCalendar.Add(new Classes.DateWithChoiceVM()
                    {
                        Value = startStopDates.Last().ToShortDateString(),
                        IsSelected = true
                    });

                    return allDaysCalendar;
                }


                /// <summary>
                /// Returns the dates stored for one OGR_SELECT in the order the query returns them,
                /// without sorting; Raboty_i_Daty sorts them itself. The dates are formatted as
                /// text in the query and read back with DateTime.Parse in the current culture.
                /// </summary>
                public static ObservableCollection<DateTime> Get_Short_Calendar(int ID_OGR_SELECT)
                {
                    ObservableCollection<DateTime> startStopDates = new ObservableCollection<DateTime>();

                    string query = $"SELECT FORMAT(ISPDATE, 'dd.mm.yyyy') AS ISPDATE FROM IspDate WHERE ID_OGR_SELECT = {ID_OGR_SELECT}";
                    DataTable ALL = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in ALL.Rows)
                    {
                        startStopDates.Add(DateTime.Parse(row["ISPDATE"].ToString()));
                    }

                    return startStopDates;
                }
            }

            /// <summary>
            /// Turns one AVK into a Stroka with a tag table, in the same three-column layout as the
            /// OGR export.
            /// </summary>
            public static class AVK_for_vigruzka
            {
                /// <summary>
                /// Adds the plain tags RF1 to RF33, then the responsible-person tags. The plain
                /// tags hold the date and number, the material name, types and unit, the volume and
                /// its unit, the inspection, nomenclature, serial numbers, properties, GOST and TU,
                /// six sheet fields, the comment, and the object and project names.
                /// ADD_MassivStrok_AVK finds RF33 as the last plain tag and continues numbering
                /// after it.
                /// </summary>
                public static Stroka Get_stroka_AVK(Classes.AVK SI, ObservableCollection<Classes.UricsRRD> uricsRRDs, ObservableCollection<Classes.RRD_List> rRD_Lists, Classes.Project mtp, Classes.Object mto, ObservableCollection<Classes.FizicsObjectsCategory> All_Fizics_Objects)
                {
                    Stroka stroka = new Stroka();

                    DataTable dataTable = new DataTable();
                    dataTable.TableName = SI.IDavk.ToString() + "_non_table";

                    dataTable.Columns.Add("is_tegs_for_document");
                    dataTable.Columns.Add("Znachenie");
                    dataTable.Columns.Add("Comment");

                    // Dateavk takes RF1 and Nomeravk RF2; each row takes "RF" + c and then
                    // increments c.
                    int c = 1;
                    DataRow dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Dateavk;
                    dataRow["Comment"] = "Дата АВК";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Nomeravk;
                    dataRow["Comment"] = "Номер АВК";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Namem;
                    dataRow["Comment"] = "Материал";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Type01m;
                    dataRow["Comment"] = "Материал тип 01";
                    dataTable.Rows.Add(dataRow);

                    // The Type01 unit name sits between Type01 (RF4) and Type02 (RF6), as RF5.
                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.EdIzmTypem;
                    dataRow["Comment"] = "Материал тип 01 едизм";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Type02m;
                    dataRow["Comment"] = "Материал тип 02";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Type03m;
                    dataRow["Comment"] = "Материал тип 03";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Type04m;
                    dataRow["Comment"] = "Материал тип 04";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Type05m;
                    dataRow["Comment"] = "Материал тип 05";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Type06m;
                    dataRow["Comment"] = "Материал тип 06";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Type07m;
                    dataRow["Comment"] = "Материал тип 07";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Type08m;
                    dataRow["Comment"] = "Материал тип 08";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Type09m;
                    dataRow["Comment"] = "Материал тип 09";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Type10m;
                    dataRow["Comment"] = "Материал тип 10";
                    dataTable.Rows.Add(dataRow);

                    // Vavk is a double written into a text column, as RF15. Nameedizm, the AVK's
                    // own unit, follows as RF16.
                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Vavk;
                    dataRow["Comment"] = "Материал объем";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Nameedizm;
                    dataRow["Comment"] = "Материал объем едизм";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Osmotravk;
                    dataRow["Comment"] = "Материал осмотр";
                    dataTable.Rows.Add(dataRow);

                    // The inspection, nomenclature, serial numbers and properties take RF17 to
                    // RF20, and GOST and TU take RF21 and RF22.
                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.NNavk;
                    dataRow["Comment"] = "Материал номенклатура";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Sernomavk;
                    dataRow["Comment"] = "Материал серийные номера";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Svoystvaavk;
                    dataRow["Comment"] = "Материал свойства";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.GOSTm;
                    dataRow["Comment"] = "Материал ГОСТ";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.TUm;
                    dataRow["Comment"] = "Материал ТУ";
                    dataTable.Rows.Add(dataRow);



                    // An AVK stored with no sheet (ID_ListRRD 0) keeps the sheet's fields "".
                    Classes.RRD_List rRD_List = rRD_Lists.FirstOrDefault(item => item.IDl == SI.ID_ListRRD);

                    string Namel = "";
                    string Shifrl = "";
                    string Numberl = "";
                    string Datel = "";
                    string GIPl = "";
                    string Urll = "";

                    // When a sheet is found, its name, code, number, date, GIP and organization
                    // fill RF23 to RF28.
                    if (rRD_List != null)
                    {
                        Namel = rRD_List.Namel;
                        Shifrl = rRD_List.Shifrl;
                        Numberl = rRD_List.Numberl;
                        Datel = rRD_List.Datel;
                        GIPl = rRD_List.GIPl;
                        Urll = rRD_List.Urll;
                    }

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = Namel;
                    dataRow["Comment"] = "Лист РРД";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = Shifrl;
                    dataRow["Comment"] = "Лист РРД шифр";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = Numberl;
                    dataRow["Comment"] = "Лист РРД номер";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = Datel;
                    dataRow["Comment"] = "Лист РРД дата";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = GIPl;
                    dataRow["Comment"] = "Лист РРД ГИП";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = Urll;
                    dataRow["Comment"] = "Лист РРД организация";
                    dataTable.Rows.Add(dataRow);

                    // The comment takes RF29, and the object and project names follow as RF30 to
                    // RF33.
                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = SI.Commentaryavk;
                    dataRow["Comment"] = "Комментарий АВК";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = mto.ShortName;
                    dataRow["Comment"] = "Объект краткое наименование";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = mto.LongName;
                    dataRow["Comment"] = "Объект полное наименование";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = mtp.ShortName;
                    dataRow["Comment"] = "Проект краткое наименование";
                    dataTable.Rows.Add(dataRow);

                    dataRow = dataTable.NewRow();
                    dataRow["is_tegs_for_document"] = "RF" + c;
                    c++;
                    dataRow["Znachenie"] = mtp.LongName;
                    dataRow["Comment"] = "Проект полное наименование";
                    dataTable.Rows.Add(dataRow);

                    //"Общий список ответственных лиц
                    DataSet dataSets = GET.Spisok_Otvetstvennih.Get_Spisok_Otvetstvennih(DateTime.Parse(SI.Dateavk), uricsRRDs);

                    foreach (DataTable dataTable1 in dataSets.Tables)
                    {
                        // Person tags follow the same scheme as in the OGR export: the counter
                        // runs over cells, twelve per person, within each category table.
                        int i = 1;
                        foreach (DataRow dataRow1 in dataTable1.Rows)
                        {
                            foreach (DataColumn column in dataTable1.Columns)
                            {
                                dataRow = dataTable.NewRow();
                                dataRow["is_tegs_for_document"] = dataTable1.TableName + "_RF" + i.ToString();
                                dataRow["Znachenie"] = dataRow1[column.ColumnName].ToString();
                                dataRow["Comment"] = "Данные отв. лица (" + column.ColumnName + ") " + dataTable1.TableName;
                                dataTable.Rows.Add(dataRow);
                                i++;
                            }
                        }
                    }

                    NonTable nonTable = new NonTable();
                    nonTable.Table = dataTable;
                    stroka.NonTable = nonTable;

                    return stroka;
                }
            }

            public static class Get_Project
            {
                public static ObservableCollection<Classes.Project> Get_All_Proj()
                {
                    ObservableCollection<Classes.Project> all_projects = new ObservableCollection<Classes.Project>();

                    string query = $"SELECT ID, ShortName, LongName FROM Projects";
                    DataTable proj = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in proj.Rows)
                    {
                        all_projects.Add(new Classes.Project()
                        {
                            ID = int.Parse(row["ID"].ToString()),
                            ShortName = row["ShortName"].ToString(),
                            LongName = row["LongName"].ToString()
                        });
                    }
                    return all_projects;
                }

                /// <summary>
                /// First throws InvalidOperationException when no project has the ID.
                /// </summary>
                public static Classes.Project Get_one_Proj(int ID_Project, ObservableCollection<Classes.Project> All_Project)
                {
                    return All_Project.First(item => item.ID == ID_Project);
                }
            }

            public static class Get_Object
            {
                public static ObservableCollection<Classes.Object> Get_Proj_Obj(int ID_Project)
                {
                    ObservableCollection<Classes.Object> all_objects = new ObservableCollection<Classes.Object>();


                    string query = $"SELECT ID, ShortName, LongName FROM Objects WHERE ID_Project = {ID_Project}";
                    // obj starts as an empty table, so for an ID_Project of 0 or below no query
                    // runs and the loop adds nothing.
                    DataTable obj = new DataTable();
                    if (ID_Project > 0)
                    {
                        obj = RedBdAccess.Get.Get_Table(My.Perem.con, query);
                    }



                    foreach (DataRow row in obj.Rows)
                    {
                        all_objects.Add(new Classes.Object()
                        {
                            ID = int.Parse(row["ID"].ToString()),
                            ShortName = row["ShortName"].ToString(),
                            LongName = row["LongName"].ToString()
                        });
                    }

                    return all_objects;
                }

                public static ObservableCollection<Classes.Object> Get_All_Obj()
                {
                    ObservableCollection<Classes.Object> all_objects = new ObservableCollection<Classes.Object>();

                    string query = $"SELECT ID, ShortName, LongName FROM Objects";
                    DataTable obj = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in obj.Rows)
                    {
                        all_objects.Add(new Classes.Object()
                        {
                            ID = int.Parse(row["ID"].ToString()),
                            ShortName = row["ShortName"].ToString(),
                            LongName = row["LongName"].ToString()
                        });
                    }

                    return all_objects;
                }

            }

            public static class Get_Razdel
            {
                /// <summary>
                /// Uses the same pattern as Get_Proj_Obj: an ID_Object of 0 or below yields an
                /// empty list without a query.
                /// </summary>
                public static ObservableCollection<Classes.Razdel> Get_Obj_Razdel(int ID_Object)
                {
                    ObservableCollection<Classes.Razdel> Razdels = new ObservableCollection<Classes.Razdel>();

                    string query = $"SELECT ID, ShortName, LongName FROM Razdels WHERE ID_Object = {ID_Object}";
                    DataTable raz = new DataTable();
                    if (ID_Object > 0)
                    {
                        raz = RedBdAccess.Get.Get_Table(My.Perem.con, query);
                    }



                    foreach (DataRow row in raz.Rows)
                    {
                        Razdels.Add(new Classes.Razdel()
                        {
                            ID = int.Parse(row["ID"].ToString()),
                            ShortName = row["ShortName"].ToString(),
                            LongName = row["LongName"].ToString()
                        });
                    }

                    return Razdels;
                }


            }

            public static class Get_Fizic
            {
                public static ObservableCollection<Classes.Fizic> Get_All_Fizic()
                {
                    ObservableCollection<Classes.Fizic> fizics = new ObservableCollection<Classes.Fizic>();

                    string query = $"SELECT ID, Surname, Name, Fathername, INN, NRS FROM Fizics_All";
                    DataTable fiz = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in fiz.Rows)
                    {
                        fizics.Add(new Classes.Fizic()
                        {
                            IDf = int.Parse(row["ID"].ToString()),
                            Surnamef = row["Surname"].ToString(),
                            Namef = row["Name"].ToString(),
                            Fathernamef = row["Fathername"].ToString(),
                            INNf = row["INN"].ToString(),
                            NRSf = row["NRS"].ToString(),
                        });
                    }

                    return fizics;
                }
                /// <summary>
                /// Loads the people assigned to one legal-entity project, with their position,
                /// order dates and order files. The RIGHT JOINs keep every Fizics_UricsProjects row
                /// even when its person or position row is missing. An ID_UricsProject of 0 or
                /// below returns an empty list without a query.
                /// </summary>
                public static ObservableCollection<Classes.Fizics_UricsProject> Fizics_UricsProjects(int ID_UricsProject)
                {
                    ObservableCollection<Classes.Fizics_UricsProject> fizics = new ObservableCollection<Classes.Fizics_UricsProject>();

                    string query = $"SELECT Fizics_All.Surname AS Surnamef, Fizics_All.Name AS Namef, Fizics_All.Fathername AS Fathernamef, Fizics_All.ID AS IDf, Fizics_All.INN AS INNf, Fizics_All.NRS AS NRSf, " +
                        $"Fizics_UricsProjects.ID_UricsProjects, Fizics_UricsProjects.ID AS ID_FU, Fizics_UricsProjects.DateOT, Fizics_UricsProjects.DateDO, Dolgnost_All.ID AS IDd, Dolgnost_All.Name AS Named " +
                        $"FROM Fizics_All RIGHT JOIN(Dolgnost_All RIGHT JOIN Fizics_UricsProjects ON Dolgnost_All.ID = Fizics_UricsProjects.ID_DolgnostAll) ON Fizics_All.ID = Fizics_UricsProjects.ID_FizicsAll " +
                        $"WHERE Fizics_UricsProjects.ID_UricsProjects = {ID_UricsProject}";

                    DataTable fiz = new DataTable();
                    if (ID_UricsProject > 0)
                    {
                        fiz = RedBdAccess.Get.Get_Table(My.Perem.con, query);
                    }

                    foreach (DataRow row in fiz.Rows)
                    {
                        // Empty columns other than the two dates are set to "0" so that the
                        // int.Parse calls below succeed. Text columns are affected as well, so a
                        // missing surname or position name becomes "0".
                        foreach (DataColumn col in fiz.Columns)
                        {
                            if (row[col.ColumnName].ToString() == "" && col.ColumnName != "DateOT" && col.ColumnName != "DateDO")
                            {
                                row[col.ColumnName] = "0";
                            }
                        }

                        // These initial values are replaced by TryParse in every case; only the
                        // success flags decide what is shown.
                        DateTime DateOT = DateTime.Now;
                        DateTime DateDO = DateTime.Now;

                        string DateOTString = "Н\\Д";
                        string DateDOString = "Н\\Д";
                        // A date that parses is cut to the text before the first space of its
                        // current-culture ToString, which leaves the date part. An empty or
                        // unparsable date stays Н\Д, which DateTime.TryParse in
                        // Get_Spisok_Otvetstvennih does not accept, so it sets no bound there.
                        bool DateOT_OK = DateTime.TryParse(row["DateOT"].ToString(), out DateOT);
                        if (DateOT_OK)
                        {
                            DateOTString = DateOT.Date.ToString().Substring(0, DateOT.Date.ToString().IndexOf(" "));
                        }

                        bool DateDO_OK = DateTime.TryParse(row["DateDO"].ToString(), out DateDO);
                        if (DateDO_OK)
                        {
                            DateDOString = DateDO.Date.ToString().Substring(0, DateDO.Date.ToString().IndexOf(" "));
                        }

                        // The assignment's order files are loaded with category 8 and the
                        // assignment ID, which takes one query per file. The "" before the files
                        // argument fills a constructor slot that all three person loaders in this
                        // class leave empty.
                        fizics.Add(new Classes.Fizics_UricsProject(
                            int.Parse(row["ID_FU"].ToString()),
                            int.Parse(row["ID_UricsProjects"].ToString()),
                            int.Parse(row["IDd"].ToString()),
                            int.Parse(row["IDf"].ToString()),
                            row["Surnamef"].ToString(),
                            row["Namef"].ToString(),
                            row["Fathernamef"].ToString(),
                            row["INNf"].ToString(),
                            row["NRSf"].ToString(),
                            row["Named"].ToString(),
                            DateOTString,
                            DateDOString,
                            "",
                            Functions.GET.Get_Files.files(8, int.Parse(row["ID_FU"].ToString()))
                            ));
                    }
                    return fizics;
                }

                public static Classes.Fizics_UricsProject Get_one_Fizics_UricsProjects(int ID_Fizics_UricsProject, ObservableCollection<Classes.Fizics_UricsProject> All_Fizics_UricsProject)
                {
                    // First throws when the ID is absent. Fizics_Objects relies on this: each
                    // linked assignment must belong to the IDup it loaded.
                    return All_Fizics_UricsProject.First(item => item.IDfu == ID_Fizics_UricsProject);
                }

                /// <summary>
                /// Unlike the other lookups, a missing ID gives null, because the exception from
                /// First is caught. Fizics_RRDs uses this to skip links whose object-level entry is
                /// not in the loaded list.
                /// </summary>
                public static Classes.FizicsObjectsCategory Get_one_Fizics_RRD(int ID_FizicsObjects_Category, ObservableCollection<Classes.FizicsObjectsCategory> All_FizicsObjectsCategory)
                {
                    Classes.FizicsObjectsCategory category;
                    try
                    {
                        category = All_FizicsObjectsCategory.First(item => item.IDfoc == ID_FizicsObjects_Category);
                    }
                    catch (Exception)
                    {
                        return null;
                    }

                    return category;
                }

                /// <summary>
                /// Loads the FizicsObjects_Category links of one category and joins each to its
                /// person assignment in the project IDup. The links are queried before the IDup
                /// check, but with IDup 0 the result is still empty. An ID_Category of 0 or below
                /// gives no rows.
                /// </summary>
                public static ObservableCollection<Classes.FizicsObjectsCategory> Fizics_Objects(int ID_Category, int IDup)
                {
                    ObservableCollection<Classes.FizicsObjectsCategory> categories = new ObservableCollection<Classes.FizicsObjectsCategory>();

                    string query = $"SELECT ID AS IDfoc, ID_FizicsUricsProjects AS IDfu, ID_Catgory AS IDcat FROM FizicsObjects_Category WHERE ID_Catgory = {ID_Category}";

                    DataTable fiz = new DataTable();
                    if (ID_Category > 0)
                    {
                        fiz = RedBdAccess.Get.Get_Table(My.Perem.con, query);
                    }

                    if (IDup == 0)
                    {
                        return categories;
                    }

                    // All assignments of the project are loaded once and then searched for each
                    // link. Each link's IDfu must therefore belong to IDup, or First throws.
                    ObservableCollection<Classes.Fizics_UricsProject> All_Fizics_UricsProject = Get_Fizic.Fizics_UricsProjects(IDup);

                    foreach (DataRow row in fiz.Rows)
                    {
                        Classes.Fizics_UricsProject fizics_UricsProject = Get_one_Fizics_UricsProjects(int.Parse(row["IDfu"].ToString()), All_Fizics_UricsProject);

                        categories.Add(new Classes.FizicsObjectsCategory(
                            int.Parse(row["IDfoc"].ToString()),
                            int.Parse(row["IDcat"].ToString()),
                            fizics_UricsProject.IDfu,
                            fizics_UricsProject.ID_UricsProject,
                            fizics_UricsProject.IDd,
                            fizics_UricsProject.IDf,
                            fizics_UricsProject.Surnamef,
                            fizics_UricsProject.Namef,
                            fizics_UricsProject.Fathernamef,
                            fizics_UricsProject.INNf,
                            fizics_UricsProject.NRSf,
                            fizics_UricsProject.Named,
                            fizics_UricsProject.DateOTfu,
                            fizics_UricsProject.DateDOfu,
                            "",
                            fizics_UricsProject.Filesprikaz
                            ));
                    }

                    return categories;
                }

                /// <summary>
                /// Builds the people of one category in three layers: FizicsRRD_Category rows point
                /// to FizicsObjects_Category rows, which point to Fizics_UricsProjects assignments.
                /// Returns an empty list for IDup 0. Links whose object-level entry is not found
                /// are skipped.
                /// </summary>
                public static ObservableCollection<Classes.FizicsRRDCategory> Fizics_RRDs(int ID_Category, int IDup)
                {
                    ObservableCollection<Classes.FizicsRRDCategory> categories = new ObservableCollection<Classes.FizicsRRDCategory>();

                    string query = $"SELECT ID AS IDfrc, ID_FizicsObjects_Category AS IDfoc, ID_Category AS IDcat FROM FizicsRRD_Category WHERE ID_Category = {ID_Category}";

                    DataTable frrd = new DataTable();
                    if (ID_Category > 0)
                    {
                        frrd = RedBdAccess.Get.Get_Table(My.Perem.con, query);
                    }


                    if (IDup == 0)
                    {
                        return categories;
                    }


                    // The object-level list is loaded for the same ID_Category, so a link to an
                    // entry of another category is not found and is skipped.
                    ObservableCollection<Classes.FizicsObjectsCategory> All_FizicsObjectsCategory = Fizics_Objects(ID_Category, IDup);

                    foreach (DataRow row in frrd.Rows)
                    {
                        Classes.FizicsObjectsCategory fizicsObjectsCategory = Get_one_Fizics_RRD(int.Parse(row["IDfoc"].ToString()), All_FizicsObjectsCategory);

                        if (fizicsObjectsCategory == null)
                        {
                            continue;
                        }


                        categories.Add(new Classes.FizicsRRDCategory(
                            int.Parse(row["IDfrc"].ToString()),
                            int.Parse(row["IDfoc"].ToString()),
                            fizicsObjectsCategory.IDuoc,
                            fizicsObjectsCategory.IDfu,
                            fizicsObjectsCategory.ID_UricsProject,
                            fizicsObjectsCategory.IDd,
                            fizicsObjectsCategory.IDf,
                            fizicsObjectsCategory.Surnamef,
                            fizicsObjectsCategory.Namef,
                            fizicsObjectsCategory.Fathernamef,
                            fizicsObjectsCategory.INNf,
                            fizicsObjectsCategory.NRSf,
                            fizicsObjectsCategory.Named,
                            fizicsObjectsCategory.DateOTfu,
                            fizicsObjectsCategory.DateDOfu,
                            "",
                            fizicsObjectsCategory.Filesprikaz
                            ));
                    }

                    return categories;
                }

                /// <summary>
                /// Matches on IDuoc, not on IDfoc; First throws if no entry matches.
                /// </summary>
                public static Classes.FizicsObjectsCategory Get_one_Fizics_Objects(int ID_uoc, ObservableCollection<Classes.FizicsObjectsCategory> All_Fizics_Objects)
                {
                    return All_Fizics_Objects.First(item => item.IDuoc == ID_uoc);
                }
            }


            public static class Get_Urics
            {
                /// <summary>
                /// Loads every legal entity. The 0 and null arguments fill constructor slots for
                /// which this query has no value.
                /// </summary>
                public static ObservableCollection<Classes.Urics> Get_All_Uric()
                {
                    ObservableCollection<Classes.Urics> Urics = new ObservableCollection<Classes.Urics>();

                    string query = $"SELECT ID, Fullname, AdresUr, Email FROM Urics_All";
                    DataTable uri = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in uri.Rows)
                    {
                        Urics.Add(new Classes.Urics(int.Parse(row["ID"].ToString()), row["Fullname"].ToString(), row["AdresUr"].ToString(), row["Email"].ToString(),0,null));
                    }

                    return Urics;
                }

                /// <summary>
                /// Loads the legal entities taking part in a project, each with its role. IDU and
                /// IDr are parsed without a fallback, so every Urics_Projects row needs a matching
                /// entity and role even though the RIGHT JOINs would keep it without them. An
                /// ID_Project of 0 or below gives an empty list.
                /// </summary>
                public static ObservableCollection<Classes.UricsProject> Get_All_Urics_Projects(int ID_Project)
                {
                    ObservableCollection<Classes.UricsProject> UricsProjects = new ObservableCollection<Classes.UricsProject>();

                    string query = $"SELECT Urics_Projects.ID AS IDup, Urics_Projects.ID_Project, Urics_All.ID AS IDU, Urics_All.Fullname, Urics_All.AdresUr, Roly_All.ID AS IDr, Roly_All.Name AS Namer, Urics_All.Email " +
                        $"FROM Urics_All RIGHT JOIN (Roly_All RIGHT JOIN Urics_Projects ON Urics_Projects.ID_Roly = Roly_All.ID) ON Urics_Projects.ID_Urics = Urics_All.ID " +
                        $"WHERE Urics_Projects.ID_Project = {ID_Project}";


                    DataTable uri = new DataTable();
                    if (ID_Project > 0)
                    {
                        uri = RedBdAccess.Get.Get_Table(My.Perem.con, query);
                    }


                    foreach (DataRow row in uri.Rows)
                    {
                        UricsProjects.Add(new Classes.UricsProject(int.Parse(row["IDup"].ToString()), int.Parse(row["IDU"].ToString()), int.Parse(row["ID_Project"].ToString()), 
                            row["Fullname"].ToString(), row["AdresUr"].ToString(), row["Email"].ToString(), int.Parse(row["IDr"].ToString()), row["Namer"].ToString()));
                    }

                    return UricsProjects;
                }

                public static Classes.UricsProject Get_one_Urics_Projects_IDup(int ID_Urics_Projects, ObservableCollection<Classes.UricsProject> All_UricsProject)
                {
                    return All_UricsProject.First(item => item.IDup == ID_Urics_Projects);
                }

                /// <summary>
                /// Searches by entity ID rather than by link ID. When an entity has several links
                /// in the list, the first one is returned.
                /// </summary>
                public static Classes.UricsProject Get_one_Urics_Projects_IDu(int ID_Urics, ObservableCollection<Classes.UricsProject> All_UricsProject)
                {
                    return All_UricsProject.First(item => item.IDu == ID_Urics);
                }

                /// <summary>
                /// Loads the entity links of one object and copies each entity's name, address,
                /// e-mail and role from All_UricsProject. That list must hold every linked IDup,
                /// because Get_one_Urics_Projects_IDup uses First.
                /// </summary>
                public static ObservableCollection<Classes.UricsObjects> Get_Urics_Objects(int ID_Objects, ObservableCollection<Classes.UricsProject> All_UricsProject)
                {
                    ObservableCollection<Classes.UricsObjects> UricsObjects = new ObservableCollection<Classes.UricsObjects>();

                    string query = $"SELECT Urics_Objects.ID AS IDuo, Urics_Objects.ID_Urics_Projects AS IDup FROM Urics_Objects WHERE Urics_Objects.ID_Objects = {ID_Objects}";

                    DataTable uri = new DataTable();
                    if (ID_Objects > 0)
                    {
                        uri = RedBdAccess.Get.Get_Table(My.Perem.con, query);
                    }



                    foreach (DataRow row in uri.Rows)
                    {
                        Classes.UricsProject ups = Get_one_Urics_Projects_IDup(int.Parse(row["IDup"].ToString()), All_UricsProject);

                        UricsObjects.Add(new Classes.UricsObjects(int.Parse(row["IDuo"].ToString()), ID_Objects, int.Parse(row["IDup"].ToString()),
                            ups.IDu, ups.ID_Project, ups.Fullname, ups.AdresUr, ups.Email, ups.IDr, ups.Namer));
                    }

                    return UricsObjects;
                }

                public static Classes.UricsObjects Get_one_Urics_Objects(int ID_Urics_Objects, ObservableCollection<Classes.UricsObjects> All_UricsObjects)
                {
                    return All_UricsObjects.First(item => item.IDuo == ID_Urics_Objects);
                }

                /// <summary>
                /// Loads the entities linked to one RRD and copies their details from
                /// All_UricsObjects, which must contain every IDuo. An ID_RRD of 0 or below gives
                /// an empty list. The result feeds Get_Spisok_Otvetstvennih in both exports.
                /// </summary>
                public static ObservableCollection<Classes.UricsRRD> Get_All_Urics_RRD(int ID_RRD, ObservableCollection<Classes.UricsObjects> All_UricsObjects)
                {
                    ObservableCollection<Classes.UricsRRD> UricsRRDs = new ObservableCollection<Classes.UricsRRD>();

                    string query = $"SELECT ID AS IDurrd, ID_RRD AS IDrrd, ID_UricsObjects AS IDuo FROM Urics_RRD WHERE ID_RRD = {ID_RRD}";

                    DataTable ur = new DataTable();
                    if (ID_RRD > 0)
                    {
                        ur = RedBdAccess.Get.Get_Table(My.Perem.con, query);
                    }



                    foreach (DataRow row in ur.Rows)
                    {
                        Classes.UricsObjects uricsObjects = Get_one_Urics_Objects(int.Parse(row["IDuo"].ToString()), All_UricsObjects);

                        UricsRRDs.Add(new Classes.UricsRRD(int.Parse(row["IDurrd"].ToString()), int.Parse(row["IDrrd"].ToString()), int.Parse(row["IDuo"].ToString())
                            , uricsObjects.IDo, uricsObjects.IDup, uricsObjects.IDu, uricsObjects.ID_Project, uricsObjects.Fullname, uricsObjects.AdresUr, uricsObjects.Email, uricsObjects.IDr, uricsObjects.Namer));
                    }

                    return UricsRRDs;
                }
            }

            public static class Get_EdIzm
            {
                public static ObservableCollection<Classes.EdIzm> Get_All_EdIzm()
                {
                    ObservableCollection<Classes.EdIzm> EdIzms = new ObservableCollection<Classes.EdIzm>();

                    string query = $"SELECT ID, Name FROM EdIzm_All";
                    DataTable all = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in all.Rows)
                    {
                        EdIzms.Add(new Classes.EdIzm(int.Parse(row["ID"].ToString()), row["Name"].ToString()));
                    }

                    return EdIzms;
                }

                public static Classes.EdIzm Get_one_EdIzm(int ID_edizm, ObservableCollection<Classes.EdIzm> All_EdIzm)
                {
                    // Used by the AVK and material loaders. First throws when the unit ID is
                    // unknown.
                    return All_EdIzm.First(item => item.IDe == ID_edizm);
                }
            }

            public static class Get_Dolgnost
            {
                public static ObservableCollection<Classes.Dolgnost> Get_All_Dolgnost()
                {
                    ObservableCollection<Classes.Dolgnost> Dolgnosts = new ObservableCollection<Classes.Dolgnost>();

                    string query = $"SELECT ID, Name FROM Dolgnost_All";
                    DataTable all = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in all.Rows)
                    {
                        // Positions are built from ID and name only; the remaining six constructor
                        // arguments are 0 and null.
                        Dolgnosts.Add(new Classes.Dolgnost(int.Parse(row["ID"].ToString()), row["Name"].ToString(), 0, null, null, null, null, null));
                    }

                    return Dolgnosts;
                }

                public static Classes.Dolgnost Get_one_Dolgnost(int ID_Dolgnost, ObservableCollection<Classes.Dolgnost> All_Dolgnost)
                {
                    return All_Dolgnost.First(item => item.IDd == ID_Dolgnost);
                }
            }

            public static class Get_Roly
            {
                public static ObservableCollection<Classes.Roly> Get_All_Roly()
                {
                    ObservableCollection<Classes.Roly> Rolys = new ObservableCollection<Classes.Roly>();

                    string query = $"SELECT ID, Name FROM Roly_All";
                    DataTable all = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in all.Rows)
                    {
                        Rolys.Add(new Classes.Roly(int.Parse(row["ID"].ToString()), row["Name"].ToString()));
                    }

                    return Rolys;
                }

                public static Classes.Roly Get_one_Roly(int ID_Roly, ObservableCollection<Classes.Roly> All_Roly)
                {
                    return All_Roly.First(item => item.IDr == ID_Roly);
                }
            }

            public static class Get_Material
            {
                /// <summary>
                /// Loads all materials with the same space-joined description that Get_All_AVK_s
                /// builds, with the Type01 unit name following Type01. EdIzm_Type01 is parsed
                /// without a fallback in the constructor call, so every material needs a unit ID,
                /// and that ID must exist in EdIzms.
                /// </summary>
                public static ObservableCollection<Classes.Material> Get_All_Material()
                {
                    ObservableCollection<Classes.Material> Materials = new ObservableCollection<Classes.Material>();

                    string query = $"SELECT ID, Name,Type01,Type02,Type03,Type04,Type05,Type06,Type07,Type08,Type09,Type10,GOST,TU,EdIzm_Type01 FROM Material_All";
                    DataTable all = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    ObservableCollection<Classes.EdIzm> EdIzms = Functions.GET.Get_EdIzm.Get_All_EdIzm();

                    foreach (DataRow row in all.Rows)
                    {
                        string Namee = "";
                        string Supernamem = "";

                        if (row["Type01"].ToString() != "")
                        {
                            Supernamem = Supernamem + row["Type01"].ToString();
                        }

                        if (row["EdIzm_Type01"].ToString() != "")
                        {
                            Namee = Functions.GET.Get_EdIzm.Get_one_EdIzm(int.Parse(row["EdIzm_Type01"].ToString()), EdIzms).Namee;

                            Supernamem = Supernamem + " " + Namee;
                        }
                        if (row["Type02"].ToString() != "")
                        {
                            Supernamem = Supernamem + " " + row["Type02"].ToString();
                        }
                        if (row["Type03"].ToString() != "")
                        {
                            Supernamem = Supernamem + " " + row["Type03"].ToString();
                        }
                        if (row["Type04"].ToString() != "")
                        {
                            Supernamem = Supernamem + " " + row["Type04"].ToString();
                        }
                        if (row["Type05"].ToString() != "")
                        {
                            Supernamem = Supernamem + " " + row["Type05"].ToString();
                        }
                        if (row["Type06"].ToString() != "")
                        {
                            Supernamem = Supernamem + " " + row["Type06"].ToString();
                        }
                        if (row["Type07"].ToString() != "")
                        {
                            Supernamem = Supernamem + " " + row["Type07"].ToString();
                        }
                        if (row["Type08"].ToString() != "")
                        {
                            Supernamem = Supernamem + " " + row["Type08"].ToString();
                        }
                        if (row["Type09"].ToString() != "")
                        {
                            Supernamem = Supernamem + " " + row["Type09"].ToString();
                        }
                        if (row["Type10"].ToString() != "")
                        {
                            Supernamem = Supernamem + " " + row["Type10"].ToString();
                        }
                        if (row["GOST"].ToString() != "")
                        {
                            Supernamem = Supernamem + " " + row["GOST"].ToString();
                        }
                        if (row["TU"].ToString() != "")
                        {
                            Supernamem = Supernamem + " " + row["TU"].ToString();
                        }

                        // The description Supernamem is passed in two constructor slots.
                        Materials.Add(new Classes.Material(int.Parse(row["ID"].ToString()), row["Name"].ToString(), row["Type01"].ToString(), Namee, row["Type02"].ToString(),
                            row["Type03"].ToString(), row["Type04"].ToString(), row["Type05"].ToString(), row["Type06"].ToString(), row["Type07"].ToString(), row["Type08"].ToString(),
                            row["Type09"].ToString(), row["Type10"].ToString(), row["GOST"].ToString(), row["TU"].ToString(), int.Parse(row["EdIzm_Type01"].ToString()), Supernamem, Supernamem));
                    }

                    return Materials;
                }

                public static Classes.Material Get_one_Material(int ID_Material, ObservableCollection<Classes.Material> All_Material)
                {
                    return All_Material.First(item => item.IDm == ID_Material);
                }

                public static Classes.IspMat Get_one_IspMat(int ID_IspMat, ObservableCollection<Classes.IspMat> All_IspMat)
                {
                    return All_IspMat.First(item => item.IDispmat == ID_IspMat);
                }
            }

            public static class Get_Category
            {
                /// <summary>
                /// Returns the categories of one Urics_Objects record; an ID of 0 or below gives an
                /// empty list. Get_Spisok_Otvetstvennih calls this once per UricsRRD.
                /// </summary>
                public static ObservableCollection<Classes.Category> Get_UricsObjectsCategory(int ID_Urics_Objects)
                {
                    ObservableCollection<Classes.Category> UricsObjectsCategorys = new ObservableCollection<Classes.Category>();

                    string query = $"SELECT Category.ID AS IDuoc, Category.ID_UricsObjects AS IDuo, Category.Name AS Nameuoc FROM Category WHERE Category.ID_UricsObjects = {ID_Urics_Objects}";

                    DataTable catRez = new DataTable();
                    if (ID_Urics_Objects > 0)
                    {
                        catRez = RedBdAccess.Get.Get_Table(My.Perem.con, query);
                    }



                    foreach (DataRow row in catRez.Rows)
                    {
                        UricsObjectsCategorys.Add(new Classes.Category()
                        {
                            IDuoc = int.Parse(row["IDuoc"].ToString()),
                            IDuo = int.Parse(row["IDuo"].ToString()),
                            Nameuoc = row["Nameuoc"].ToString()
                        });
                    }

                    return UricsObjectsCategorys;
                }

                public static Classes.Category Get_one_UricsObjectsCategory(int ID_UricsObjectsCategory, ObservableCollection<Classes.Category> All_UricsObjectsCategory)
                {
                    return All_UricsObjectsCategory.First(item => item.IDuoc == ID_UricsObjectsCategory);
                }

                /// <summary>
                /// Runs the same query on the same Category table as Get_UricsObjectsCategory and
                /// returns the same result.
                /// </summary>
                public static ObservableCollection<Classes.Category> Get_FizicsObjectsCategory(int ID_Urics_Objects)
                {
                    ObservableCollection<Classes.Category> UricsObjectsCategorys = new ObservableCollection<Classes.Category>();

                    string query = $"SELECT Category.ID AS IDuoc, Category.ID_UricsObjects AS IDuo, Category.Name AS Nameuoc FROM Category WHERE Category.ID_UricsObjects = {ID_Urics_Objects}";

                    DataTable fc = new DataTable();
                    if (ID_Urics_Objects > 0)
                    {
                        fc = RedBdAccess.Get.Get_Table(My.Perem.con, query);
                    }



                    foreach (DataRow row in fc.Rows)
                    {
                        UricsObjectsCategorys.Add(new Classes.Category()
                        {
                            IDuoc = int.Parse(row["IDuoc"].ToString()),
                            IDuo = int.Parse(row["IDuo"].ToString()),
                            Nameuoc = row["Nameuoc"].ToString()
                        });
                    }

                    return UricsObjectsCategorys;
                }

                public static Classes.Category Get_one_FizicsObjectsCategory(int ID_FizicsObjectsCategory, ObservableCollection<Classes.Category> All_FizicsObjectsCategory)
                {
                    return All_FizicsObjectsCategory.First(item => item.IDuoc == ID_FizicsObjectsCategory);
                }
            }

            public static class Get_Shablon
            {
                /// <summary>
                /// Loads every type-31 template of one RRD, active or not; Get_Giperss_Shablon, by
                /// contrast, takes only the first with Act = 1. An empty Act is written as "0", and
                /// that value goes into both Acts and Activitys.
                /// </summary>
                public static ObservableCollection<Classes.Shablon> Get_all_OGR_Shablon(int rrd)
                {
                    ObservableCollection<Classes.Shablon> shablons = new ObservableCollection<Classes.Shablon>();

                    string query = $"SELECT ID, Type, ID_Parents, Giper, Comment, Act FROM Shablons_All WHERE ID_Parents = {rrd} AND Type = 31;";

                    DataTable rr = new DataTable();

                    if (rrd > 0)
                    {
                        rr = RedBdAccess.Get.Get_Table(My.Perem.con, query);
                    }



                    foreach (DataRow row in rr.Rows)
                    {
                        if (row["Act"].ToString() == "")
                        {
                            row["Act"] = "0";
                        }

                        shablons.Add(new Classes.Shablon()
                        {
                            IDs = int.Parse(row["ID"].ToString()),
                            Types = int.Parse(row["Type"].ToString()),
                            ID_Parentss = int.Parse(row["ID_Parents"].ToString()),
                            Gipers = row["Giper"].ToString(),
                            Comments = row["Comment"].ToString(),
                            Acts = int.Parse(row["Act"].ToString()),
                            Activitys = int.Parse(row["Act"].ToString())
                        });
                    }

                    return shablons;
                }

                public static Classes.Shablon Get_One_OGR_Shablon(int id_shablon, ObservableCollection<Classes.Shablon> all_OGR_Shablon)
                {
                    // Uses FirstOrDefault, so an unknown ID gives null rather than an exception.
                    return all_OGR_Shablon.FirstOrDefault(item => item.IDs == id_shablon);
                }

                /// <summary>
                /// Works like Get_all_OGR_Shablon but for type 18, the type the AVK export looks
                /// up.
                /// </summary>
                public static ObservableCollection<Classes.Shablon> Get_all_AVK_Shablon(int rrd)
                {
                    ObservableCollection<Classes.Shablon> shablons = new ObservableCollection<Classes.Shablon>();

                    string query = $"SELECT ID, Type, ID_Parents, Giper, Comment, Act FROM Shablons_All WHERE ID_Parents = {rrd} AND Type = 18;";

                    DataTable rr = new DataTable();

                    if (rrd > 0)
                    {
                        rr = RedBdAccess.Get.Get_Table(My.Perem.con, query);
                    }



                    foreach (DataRow row in rr.Rows)
                    {
                        if (row["Act"].ToString() == "")
                        {
                            row["Act"] = "0";
                        }

                        shablons.Add(new Classes.Shablon()
                        {
                            IDs = int.Parse(row["ID"].ToString()),
                            Types = int.Parse(row["Type"].ToString()),
                            ID_Parentss = int.Parse(row["ID_Parents"].ToString()),
                            Gipers = row["Giper"].ToString(),
                            Comments = row["Comment"].ToString(),
                            Acts = int.Parse(row["Act"].ToString()),
                            Activitys = int.Parse(row["Act"].ToString())
                        });
                    }

                    return shablons;
                }

                public static Classes.Shablon Get_One_AVK_Shablon(int id_shablon, ObservableCollection<Classes.Shablon> all_AVK_Shablon)
                {
                    return all_AVK_Shablon.FirstOrDefault(item => item.IDs == id_shablon);
                }
            }

            public static class Get_Normativ
            {
                public static ObservableCollection<Classes.Normativ> Get_all_Normativ()
                {
                    ObservableCollection<Classes.Normativ> normativs = new ObservableCollection<Classes.Normativ>();

                    string query = $"SELECT ID, Shifr, Opisanie FROM Normativ_All";

                    DataTable rr = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in rr.Rows)
                    {
                        normativs.Add(new Classes.Normativ()
                        {
                            IDn = int.Parse(row["ID"].ToString()),
                            Shifrn = row["Shifr"].ToString(),
                            Opisanien = row["Opisanie"].ToString()
                        });
                    }

                    return normativs;
                }

                public static Classes.Normativ Get_One_Normativ(int id_Normativ, ObservableCollection<Classes.Normativ> all_Normativ)
                {
                    // Returns null for an unknown ID. GET_IspNorm reads fields of the result
                    // directly, so every norm it is given must be in the list it passes.
                    return all_Normativ.FirstOrDefault(item => item.IDn == id_Normativ);
                }

                public static Classes.IspNorm Get_one_IspNorm(int ID_IspNorm, ObservableCollection<Classes.IspNorm> All_IspNorm)
                {
                    return All_IspNorm.First(item => item.IDispnorm == ID_IspNorm);
                }
            }

            public static class Get_Sogl
            {
                public static Classes.IspSogl Get_one_IspSogl(int ID_IspSogl, ObservableCollection<Classes.IspSogl> All_IspSogl)
                {
                    return All_IspSogl.First(item => item.IDispsogl == ID_IspSogl);
                }
            }

            public static class Get_Shema
            {
                public static Classes.IspShema Get_one_IspShema(int ID_IspShema, ObservableCollection<Classes.IspShema> All_IspShema)
                {
                    return All_IspShema.First(item => item.IDispshema == ID_IspShema);
                }
            }

            public static class Get_Expert
            {
                public static Classes.IspExpert Get_one_IspExpert(int ID_IspExpert, ObservableCollection<Classes.IspExpert> All_IspExpert)
                {
                    return All_IspExpert.First(item => item.IDispexpert == ID_IspExpert);
                }
            }

            public static class Get_Ispit
            {
                public static Classes.IspIspit Get_one_IspIspit(int ID_IspIspit, ObservableCollection<Classes.IspIspit> All_IspIspit)
                {
                    return All_IspIspit.First(item => item.IDispispit == ID_IspIspit);
                }
            }

            public static class Get_RRD_List
            {
                /// <summary>
                /// Loads the sheets of one RRD, with their dates as formatted text; an RRD of 0 or
                /// below gives an empty list. Get_stroka_AVK finds an AVK's sheet in this list by
                /// ID_ListRRD.
                /// </summary>
                public static ObservableCollection<Classes.RRD_List> Get_all_RRD_List(int RRD)
                {
                    ObservableCollection<Classes.RRD_List> all_RRD_List = new ObservableCollection<Classes.RRD_List>();

                    string query = $"SELECT ID, ID_RRD, Shifr, Name, GIP, Url, FORMAT(Datel, 'dd.mm.yyyy') AS Datel, Giper, Numberl FROM RRD_List WHERE ID_RRD = {RRD}";

                    DataTable rRD_Lists_a = new DataTable();
                    if (RRD > 0)
                    {
                        rRD_Lists_a = RedBdAccess.Get.Get_Table(My.Perem.con, query);
                    }

                    foreach (DataRow row in rRD_Lists_a.Rows)
                    {
                        all_RRD_List.Add(new Classes.RRD_List()
                        {
                            IDl = int.Parse(row["ID"].ToString()),
                            RRDl = int.Parse(row["ID_RRD"].ToString()),
                            Shifrl = row["Shifr"].ToString(),
                            Namel = row["Name"].ToString(),
                            GIPl = row["GIP"].ToString(),
                            Urll = row["Url"].ToString(),
                            Datel = row["Datel"].ToString(),
                            GyperL = row["Giper"].ToString(),
                            Numberl = row["Numberl"].ToString()
                        });
                    }

                    return all_RRD_List;
                }

                public static Classes.RRD_List Get_One_RRD_List(int id_RRD_List, ObservableCollection<Classes.RRD_List> all_RRD_List)
                {
                    return all_RRD_List.FirstOrDefault(item => item.IDl == id_RRD_List);
                }
            }

            public static class Get_OGR
            {
                /// <summary>
                /// The four Get_One_Razdel lookups return null for an unknown ID, and the GET_Isp
                /// loaders then read fields of the result. Every linked ID must therefore be in the
                /// list that is passed.
                /// </summary>
                public static Classes.Soglasovanie Get_One_RazdelSoglasovanie(int id_Soglasovanie, ObservableCollection<Classes.Soglasovanie> all_Soglasovanie)
                {
                    return all_Soglasovanie.FirstOrDefault(item => item.IDsogl == id_Soglasovanie);
                }

                public static Classes.Ispitanie Get_One_RazdelIspitanie(int id_Ispitanie, ObservableCollection<Classes.Ispitanie> all_Ispitanie)
                {
                    return all_Ispitanie.FirstOrDefault(item => item.IDispitanie == id_Ispitanie);
                }
                public static Classes.Expertiza Get_One_RazdelExpertiza(int id_Expertiza, ObservableCollection<Classes.Expertiza> all_Expertiza)
                {
                    return all_Expertiza.FirstOrDefault(item => item.IDexpert == id_Expertiza);
                }
                public static Classes.Shema Get_One_RazdelShema(int id_Shema, ObservableCollection<Classes.Shema> all_Shema)
                {
                    return all_Shema.FirstOrDefault(item => item.IDshem == id_Shema);
                }

                /// <summary>
                /// Loads the OGR acts of one RRD with their works and work dates. For every act
                /// row, the AVKs of the RRD, all passports and all certificates are loaded again,
                /// along with the per-work lookups inside Zapolnit_OGR_SELECT, so the number of
                /// queries grows with acts times works. RRD 0 returns an empty list before any
                /// query.
                /// </summary>
                public static ObservableCollection<Classes.OGR> Get_all_OGR_RRD(int RRD)
                {
                    ObservableCollection<Classes.OGR> all_OGR_RRD = new ObservableCollection<Classes.OGR>();

                    if (RRD == 0)
                    {
                        return all_OGR_RRD;
                    }
                    string query = $"SELECT ID, Oformlen, Razresheno, Nomer, Ekz, DopSved, Podpisan, IsAct FROM OGR WHERE RRD = {RRD}";

                    DataTable dt = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    


                    foreach (DataRow row in dt.Rows)
                    {
                        // Empty Ekz, Podpisan and IsAct values are written back as "0" so that the
                        // int.Parse calls below succeed; other columns stay as they were read.
                        if (row["Ekz"].ToString() == "")
                        {
                            row["Ekz"] = "0";
                        }
                        if (row["Podpisan"].ToString() == "")
                        {
                            row["Podpisan"] = "0";
                        }
                        if (row["IsAct"].ToString() == "")
                        {
                            row["IsAct"] = "0";
                        }

                        // Get_All_AVK_s resolves every linked passport and certificate, which is
                        // why the complete lists are passed here.
                        ObservableCollection<Classes.OGR_SELECT> SELECT = Zapolnit_OGR_SELECT(int.Parse(row["ID"].ToString()), Functions.GET.Get_AVK.Get_All_AVK_s(RRD, Functions.GET.Get_Pasp.Get_All_Pasp(), Functions.GET.Get_Sert.Get_All_Sert()), RRD);

                        Classes.OGR oGR = new Classes.OGR()
                        {
                            IDogr = int.Parse(row["ID"].ToString()),
                            Oformlenogr = row["Oformlen"].ToString(),
                            Razreshenoogr = row["Razresheno"].ToString(),
                            Nomerogr = row["Nomer"].ToString(),
                            Ekzogr = int.Parse(row["Ekz"].ToString()),
                            DopSvedogr = row["DopSved"].ToString(),
                            Podpisanogr = int.Parse(row["Podpisan"].ToString()),
                            IsActogr = int.Parse(row["IsAct"].ToString()),
                            OGR_SELECTogr = SELECT
                        };
                        // Raboty_i_Daty must run after OGR_SELECTogr is set, because it reads the
                        // works and their IspDate rows to fill Rabotaogr and the start and stop
                        // dates.
                        Raboty_i_Daty(oGR);
                        all_OGR_RRD.Add(oGR);
                    }

                    return all_OGR_RRD;
                }

                /// <summary>
                /// Работы акта и начало и окончание работ: первая и последняя из дат, сохраненных
                /// для работ его списка OGR_SELECTogr.
                /// </summary>
                public static void Raboty_i_Daty(Classes.OGR oGR)
                {
                    // Dates from all works are flattened and sorted, so the start is the earliest
                    // and the stop the latest across works. Example: work A with days 3 and 9 and
                    // work B with day 1 give start 1 and stop 9. With no dates, both stay "".
                    List<DateTime> dates = oGR.OGR_SELECTogr.SelectMany(s => Calendar.Get_Short_Calendar(s.IDzogr)).OrderBy(d => d).ToList();
                    oGR.Rabotaogr = RabotaAllOGR(oGR.OGR_SELECTogr);
                    oGR.Datestartogr = dates.Count > 0 ? dates.First().ToShortDateString() : "";
                    oGR.Datestopogr = dates.Count > 0 ? dates.Last().ToShortDateString() : "";
                }

                /// <summary>
                /// Loads the works of one act. For each work it loads the used materials and the
                /// linked norms, expert reviews, tests, schemes and approvals. Each of these is
                /// resolved against a list that is reloaded for every work, from ID_RRD or from the
                /// whole norm table.
                /// </summary>
                public static ObservableCollection<Classes.OGR_SELECT> Zapolnit_OGR_SELECT(int ID_OGR, ObservableCollection<Classes.AVK> all_RRD_AVK, int ID_RRD)
                {
                    ObservableCollection<Classes.OGR_SELECT> all_OGR_SELECT = new ObservableCollection<Classes.OGR_SELECT>();

                    string query = $"SELECT ID, Rabota, IspMat, IspShem, IspPril, IspNorm, DataStart, DataStop, ID_TypeRabot, Rabota FROM OGR_SELECT WHERE ID_OGR = {ID_OGR}";

                    DataTable dt = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in dt.Rows)
                    {
                        // Empty numeric columns are set to 0 so that the int.Parse calls below
                        // succeed.
                        if (row["IspMat"].ToString() == "")
                        {
                            row["IspMat"] = 0;
                        }
                        if (row["IspShem"].ToString() == "")
                        {
                            row["IspShem"] = 0;
                        }
                        if (row["IspPril"].ToString() == "")
                        {
                            row["IspPril"] = 0;
                        }
                        if (row["IspNorm"].ToString() == "")
                        {
                            row["IspNorm"] = 0;
                        }
                        if (row["ID_TypeRabot"].ToString() == "")
                        {
                            row["ID_TypeRabot"] = 0;
                        }

                        int ID_OGR_SELECT = int.Parse(row["ID"].ToString());

                        // Startzogr and Stopzogr keep the stored DataStart and DataStop text. The
                        // act's start and stop dates come from IspDate instead, through
                        // Raboty_i_Daty.
                        Classes.OGR_SELECT ospt = new Classes.OGR_SELECT()
                        {
                            IDzogr = ID_OGR_SELECT,
                            IspMatzogr = int.Parse(row["IspMat"].ToString()),
                            IspShemzogr = int.Parse(row["IspShem"].ToString()),
                            IspPrilzogr = int.Parse(row["IspPril"].ToString()),
                            IspNormzogr = int.Parse(row["IspNorm"].ToString()),
                            Startzogr = row["DataStart"].ToString(),
                            Stopzogr = row["DataStop"].ToString(),
                            IDTypeRabotzogr = int.Parse(row["ID_TypeRabot"].ToString()),
                            Rabotazogr = row["Rabota"].ToString(),
                            ID_OGRzogr = ID_OGR,
                            IspMat = IspMat(ID_OGR_SELECT, all_RRD_AVK),
                            IspExpert = GET_IspExpert(ID_OGR_SELECT, Get_RazdelExpertiza(ID_RRD)),
                            IspIspit = GET_IspIspit(ID_OGR_SELECT, Get_RazdelIspitanie(ID_RRD)),
                            IspNorm = GET_IspNorm(ID_OGR_SELECT, Functions.GET.Get_Normativ.Get_all_Normativ()),
                            IspShema = GET_IspShema(ID_OGR_SELECT, Get_RazdelShema(ID_RRD)),
                            IspSogl = GET_IspSogl(ID_OGR_SELECT, Get_RazdelSoglasovanie(ID_RRD))
                        };

                        all_OGR_SELECT.Add(ospt);
                    }

                    return all_OGR_SELECT;
                }

                /// <summary>
                /// Joins the work texts, each followed by ";", with a line break between works.
                /// Example: works "A" and "B" give "A;", a line break, then "B;". The break is
                /// added whenever the text so far ends with ";", which holds after any work, so
                /// even an empty first work yields ";" and a break before the next.
                /// </summary>
                public static string RabotaAllOGR(ObservableCollection<Classes.OGR_SELECT> oGR_s)
                {
                    string Rabota = "";
                    foreach (Classes.OGR_SELECT el in oGR_s)
                    {
                        if (Rabota.EndsWith(";"))
                        {
                            Rabota = Rabota + "\n";
                        }

                        Rabota = Rabota + el.Rabotazogr + ";";
                    }
                    return Rabota;
                }

                /// <summary>
                /// Loads the schemes linked to an RRD through Soot_Docs, with parent type 3 and
                /// child type 27, and then reads each scheme with its own query; the files use 27
                /// as their category. Each linked ID must exist in Shema, because Rows[0] is read.
                /// ID_RRD 0 gives an empty list.
                /// </summary>
                public static ObservableCollection<Classes.Shema> Get_RazdelShema(int ID_RRD)
                {
                    ObservableCollection<Classes.Shema> Shemas = new ObservableCollection<Classes.Shema>();

                    int category_Parent = 27;

                    if (ID_RRD == 0)
                    {
                        return Shemas;
                    }

                    string query = $"SELECT ID_Child FROM Soot_Docs WHERE Type_Parent = 3 AND ID_Parent = {ID_RRD} AND Type_Child = {category_Parent};";
                    DataTable ALL = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in ALL.Rows)
                    {
                        query = $"SELECT ID, Naimenovanie, Na, Nomer, FORMAT(DateOT, 'dd.mm.yyyy') AS DateOT, Comment FROM Shema WHERE ID = {row["ID_Child"]};";

                        DataTable ALL1 = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                        Shemas.Add(new Classes.Shema()
                        {
                            IDshem = int.Parse(ALL1.Rows[0]["ID"].ToString()),
                            Nameshem = ALL1.Rows[0]["Naimenovanie"].ToString(),
                            Nashem = ALL1.Rows[0]["Na"].ToString(),
                            Nomershem = ALL1.Rows[0]["Nomer"].ToString(),
                            Datashem = ALL1.Rows[0]["DateOT"].ToString(),
                            Filesshem = Functions.GET.Get_Files.files(category_Parent, int.Parse(ALL1.Rows[0]["ID"].ToString()))
                        });
                    }
                    return Shemas;
                }

                /// <summary>
                /// Follows the same pattern as Get_RazdelShema, using 28 for the child type and
                /// file category and reading the Soglasovanie table.
                /// </summary>
                public static ObservableCollection<Classes.Soglasovanie> Get_RazdelSoglasovanie(int ID_RRD)
                {
                    ObservableCollection<Classes.Soglasovanie> Soglasovanies = new ObservableCollection<Classes.Soglasovanie>();

                    int category_Parent = 28;

                    if (ID_RRD == 0)
                    {
                        return Soglasovanies;
                    }

                    string query = $"SELECT ID_Child FROM Soot_Docs WHERE Type_Parent = 3 AND ID_Parent = {ID_RRD} AND Type_Child = {category_Parent};";
                    DataTable ALL = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in ALL.Rows)
                    {
                        query = $"SELECT ID, Naimenovanie, Nomer, FORMAT(DateOT, 'dd.mm.yyyy') AS DateOT, Comment FROM Soglasovanie WHERE ID = {row["ID_Child"]};";

                        DataTable ALL1 = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                        Soglasovanies.Add(new Classes.Soglasovanie()
                        {
                            IDsogl = int.Parse(ALL1.Rows[0]["ID"].ToString()),
                            Namesogl = ALL1.Rows[0]["Naimenovanie"].ToString(),
                            Nomersogl = ALL1.Rows[0]["Nomer"].ToString(),
                            Datasogl = ALL1.Rows[0]["DateOT"].ToString(),
                            Filessogl = Functions.GET.Get_Files.files(category_Parent, int.Parse(ALL1.Rows[0]["ID"].ToString()))
                        });
                    }
                    return Soglasovanies;
                }

                /// <summary>
                /// Follows the same pattern, using 29 and the Expertiza table.
                /// </summary>
                public static ObservableCollection<Classes.Expertiza> Get_RazdelExpertiza(int ID_RRD)
                {
                    ObservableCollection<Classes.Expertiza> Expertizas = new ObservableCollection<Classes.Expertiza>();

                    int category_Parent = 29;

                    if (ID_RRD == 0)
                    {
                        return Expertizas;
                    }

                    string query = $"SELECT ID_Child FROM Soot_Docs WHERE Type_Parent = 3 AND ID_Parent = {ID_RRD} AND Type_Child = {category_Parent};";
                    DataTable ALL = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in ALL.Rows)
                    {
                        query = $"SELECT ID, Naimenovanie, Nomer, FORMAT(DateOT, 'dd.mm.yyyy') AS DateOT, Comment FROM Expertiza WHERE ID = {row["ID_Child"]};";

                        DataTable ALL1 = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                        Expertizas.Add(new Classes.Expertiza()
                        {
                            IDexpert = int.Parse(ALL1.Rows[0]["ID"].ToString()),
                            Nameexpert = ALL1.Rows[0]["Naimenovanie"].ToString(),
                            Nomerexpert = ALL1.Rows[0]["Nomer"].ToString(),
                            Dataexpert = ALL1.Rows[0]["DateOT"].ToString(),
                            Filesexpert = Functions.GET.Get_Files.files(category_Parent, int.Parse(ALL1.Rows[0]["ID"].ToString()))
                        });
                    }
                    return Expertizas;
                }

                /// <summary>
                /// Follows the same pattern, using 30 and the Ispitanie table.
                /// </summary>
                public static ObservableCollection<Classes.Ispitanie> Get_RazdelIspitanie(int ID_RRD)
                {
                    ObservableCollection<Classes.Ispitanie> Ispitanies = new ObservableCollection<Classes.Ispitanie>();

                    int category_Parent = 30;

                    if (ID_RRD == 0)
                    {
                        return Ispitanies;
                    }

                    string query = $"SELECT ID_Child FROM Soot_Docs WHERE Type_Parent = 3 AND ID_Parent = {ID_RRD} AND Type_Child = {category_Parent};";
                    DataTable ALL = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in ALL.Rows)
                    {
                        query = $"SELECT ID, Naimenovanie, Nomer, FORMAT(DateOT, 'dd.mm.yyyy') AS DateOT, Comment FROM Ispitanie WHERE ID = {row["ID_Child"]};";

                        DataTable ALL1 = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                        Ispitanies.Add(new Classes.Ispitanie()
                        {
                            IDispitanie = int.Parse(ALL1.Rows[0]["ID"].ToString()),
                            Nameispitanie = ALL1.Rows[0]["Naimenovanie"].ToString(),
                            Nomerispitanie = ALL1.Rows[0]["Nomer"].ToString(),
                            Dataispitanie = ALL1.Rows[0]["DateOT"].ToString(),
                            Fileispitanie = Functions.GET.Get_Files.files(category_Parent, int.Parse(ALL1.Rows[0]["ID"].ToString()))
                        });
                    }
                    return Ispitanies;
                }

                /// <summary>
                /// Joins each IspMat row of a work to its AVK in all_RRD_AVK. First throws if the
                /// AVK is not there, so the list must hold every AVK the work uses. NameMat is the
                /// material name plus the Type01 unit, for example "Pipe mm"; the unit stored on
                /// the IspMat is the AVK's own.
                /// </summary>
                public static ObservableCollection<Classes.IspMatInfo> Get_OGR_Select_ispMatInfos(int ID_OGR_SELECT, ObservableCollection<Classes.AVK> all_RRD_AVK)
                {
                    ObservableCollection<Classes.IspMatInfo> ispMatInfos = new ObservableCollection<Classes.IspMatInfo>();

                    string query = $"SELECT ID, ID_AVK, ID_OGR_SELECT, V FROM IspMat WHERE ID_OGR_SELECT = {ID_OGR_SELECT}";

                    DataTable isp = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in isp.Rows)
                    {
                        Classes.IspMatInfo ispMatInfo = new Classes.IspMatInfo();
                        string NameMat;
                        string NameEdIzm;

                        NameMat = "";
                        NameEdIzm = "";
                        Classes.AVK AVKT = all_RRD_AVK.First(item => item.IDavk == int.Parse(row["ID_AVK"].ToString()));
                        ispMatInfo.AVK = AVKT;
                        NameMat = AVKT.Namem + " " + AVKT.Namee;
                        NameEdIzm = AVKT.Nameedizm;

                        // The volume is read with a decimal comma, as AVK V is.
                        ispMatInfo.IspMat = (new Classes.IspMat()
                        {
                            IDispmat = int.Parse(row["ID"].ToString()),
                            ID_AVKispmat = int.Parse(row["ID_AVK"].ToString()),
                            ID_OGR_SELECTispmat = int.Parse(row["ID_OGR_SELECT"].ToString()),
                            Vispmat = double.Parse(row["V"].ToString().Replace(".",","), CultureInfo.GetCultureInfo("ru-RU")),
                            NameMatispmat = NameMat,
                            EdIzmName = NameEdIzm
                        });

                        ispMatInfos.Add(ispMatInfo);
                    }

                    return ispMatInfos;
                }

                /// <summary>
                /// Returns only the IspMat part of Get_OGR_Select_ispMatInfos. An ID of 0 skips the
                /// query.
                /// </summary>
                public static ObservableCollection<Classes.IspMat> IspMat(int ID_OGR_SELECT, ObservableCollection<Classes.AVK> all_RRD_AVK)
                {
                    ObservableCollection<Classes.IspMat> ispMats = new ObservableCollection<Classes.IspMat>();

                    if (ID_OGR_SELECT == 0)
                    {
                        return ispMats;
                    }

                    foreach (Classes.IspMatInfo row in Get_OGR_Select_ispMatInfos(ID_OGR_SELECT, all_RRD_AVK))
                    {
                        ispMats.Add(row.IspMat);
                    }

                    return ispMats;
                }

                /// <summary>
                /// Loads the norms used by one work and copies their code and description from
                /// all_Normativ. An ID of 0 gives an empty list.
                /// </summary>
                public static ObservableCollection<Classes.IspNorm> GET_IspNorm(int ID_OGR_SELECT, ObservableCollection<Classes.Normativ> all_Normativ)
                {
                    ObservableCollection<Classes.IspNorm> ispNorms = new ObservableCollection<Classes.IspNorm>();

                    if (ID_OGR_SELECT == 0)
                    {
                        return ispNorms;
                    }

                    string query = $"SELECT ID, ID_Norm, ID_OGR_SELECT FROM IspNorm WHERE ID_OGR_SELECT = {ID_OGR_SELECT}";

                    DataTable isp = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in isp.Rows)
                    {
                        string ShifrIspNORM = "";
                        string OpisanieIspNorm = "";

                        Classes.Normativ normativT = Functions.GET.Get_Normativ.Get_One_Normativ(int.Parse(row["ID_Norm"].ToString()), all_Normativ);
                        ShifrIspNORM = normativT.Shifrn;
                        OpisanieIspNorm = normativT.Opisanien;

                        ispNorms.Add(new Classes.IspNorm()
                        {
                            IDispnorm = int.Parse(row["ID"].ToString()),
                            ID_Normispnorm = int.Parse(row["ID_Norm"].ToString()),
                            ID_OGR_SELECTispnorm = int.Parse(row["ID_OGR_SELECT"].ToString()),
                            Shifrispnorm = ShifrIspNORM,
                            Opisanieispnorm = OpisanieIspNorm
                        });
                    }

                    return ispNorms;
                }

                /// <summary>
                /// The ID_Norm column of IspSogl holds the approval ID, which is looked up in
                /// all_Soglasovanie.
                /// </summary>
                public static ObservableCollection<Classes.IspSogl> GET_IspSogl(int ID_OGR_SELECT, ObservableCollection<Classes.Soglasovanie> all_Soglasovanie)
                {
                    ObservableCollection<Classes.IspSogl> ispSogls = new ObservableCollection<Classes.IspSogl>();

                    if (ID_OGR_SELECT == 0)
                    {
                        return ispSogls;
                    }

                    string query = $"SELECT ID, ID_Norm, ID_OGR_SELECT FROM IspSogl WHERE ID_OGR_SELECT = {ID_OGR_SELECT}";

                    DataTable isp = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in isp.Rows)
                    {
                        Classes.Soglasovanie soglasovanieT = Get_One_RazdelSoglasovanie(int.Parse(row["ID_Norm"].ToString()), all_Soglasovanie);
                        ispSogls.Add(new Classes.IspSogl()
                        {
                            IDispsogl = int.Parse(row["ID"].ToString()),
                            ID_Soglispsogl = int.Parse(row["ID_Norm"].ToString()),
                            ID_OGR_SELECTispsogl = int.Parse(row["ID_OGR_SELECT"].ToString()),
                            Nameispsogl = soglasovanieT.Namesogl,
                            Nomerispsogl = soglasovanieT.Nomersogl,
                            Dataispsogl = soglasovanieT.Datasogl,
                            Filesispsogl = soglasovanieT.Filessogl
                        });
                    }

                    return ispSogls;
                }

                /// <summary>
                /// As in GET_IspSogl, the ID_Norm column holds the test ID.
                /// </summary>
                public static ObservableCollection<Classes.IspIspit> GET_IspIspit(int ID_OGR_SELECT, ObservableCollection<Classes.Ispitanie> all_Ispitanie)
                {
                    ObservableCollection<Classes.IspIspit> ispIspits = new ObservableCollection<Classes.IspIspit>();

                    if (ID_OGR_SELECT == 0)
                    {
                        return ispIspits;
                    }

                    string query = $"SELECT ID, ID_Norm, ID_OGR_SELECT FROM IspIspit WHERE ID_OGR_SELECT = {ID_OGR_SELECT}";

                    DataTable isp = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in isp.Rows)
                    {
                        Classes.Ispitanie ispitanieT = Get_One_RazdelIspitanie(int.Parse(row["ID_Norm"].ToString()), all_Ispitanie);
                        ispIspits.Add(new Classes.IspIspit()
                        {
                            IDispispit = int.Parse(row["ID"].ToString()),
                            ID_Ispitispispit = int.Parse(row["ID_Norm"].ToString()),
                            ID_OGR_SELECTispispit = int.Parse(row["ID_OGR_SELECT"].ToString()),
                            Nameispispit = ispitanieT.Nameispitanie,
                            Nomerispispit = ispitanieT.Nomerispitanie,
                            Dataispispit = ispitanieT.Dataispitanie,
                            Filesispispit = ispitanieT.Fileispitanie
                        });
                    }

                    return ispIspits;
                }

                /// <summary>
                /// Here the ID_Norm column holds the expert-review ID.
                /// </summary>
                public static ObservableCollection<Classes.IspExpert> GET_IspExpert(int ID_OGR_SELECT, ObservableCollection<Classes.Expertiza> all_Expertiza)
                {
                    ObservableCollection<Classes.IspExpert> ispExperts = new ObservableCollection<Classes.IspExpert>();

                    if (ID_OGR_SELECT == 0)
                    {
                        return ispExperts;
                    }

                    string query = $"SELECT ID, ID_Norm, ID_OGR_SELECT FROM IspExpert WHERE ID_OGR_SELECT = {ID_OGR_SELECT}";

                    DataTable isp = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in isp.Rows)
                    {
                        Classes.Expertiza expertizaT = Get_One_RazdelExpertiza(int.Parse(row["ID_Norm"].ToString()), all_Expertiza);
                        ispExperts.Add(new Classes.IspExpert()
                        {
                            IDispexpert = int.Parse(row["ID"].ToString()),
                            ID_Expertispexpert = int.Parse(row["ID_Norm"].ToString()),
                            ID_OGR_SELECTispexpert = int.Parse(row["ID_OGR_SELECT"].ToString()),
                            Nameispexpert = expertizaT.Nameexpert,
                            Nomerispexpert = expertizaT.Nomerexpert,
                            Dataispexpert = expertizaT.Dataexpert,
                            Filesispexpert = expertizaT.Filesexpert
                        });
                    }

                    return ispExperts;
                }

                /// <summary>
                /// Here the ID_Norm column holds the scheme ID. The scheme's Na field is copied
                /// along with its name, number, date and files.
                /// </summary>
                public static ObservableCollection<Classes.IspShema> GET_IspShema(int ID_OGR_SELECT, ObservableCollection<Classes.Shema> all_Shema)
                {
                    ObservableCollection<Classes.IspShema> ispShemas = new ObservableCollection<Classes.IspShema>();

                    if (ID_OGR_SELECT == 0)
                    {
                        return ispShemas;
                    }

                    string query = $"SELECT ID, ID_Norm, ID_OGR_SELECT FROM IspShem WHERE ID_OGR_SELECT = {ID_OGR_SELECT}";

                    DataTable isp = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in isp.Rows)
                    {
                        Classes.Shema shemaT = Get_One_RazdelShema(int.Parse(row["ID_Norm"].ToString()), all_Shema);
                        ispShemas.Add(new Classes.IspShema()
                        {
                            IDispshema = int.Parse(row["ID"].ToString()),
                            ID_Shemaispshema = int.Parse(row["ID_Norm"].ToString()),
                            ID_OGR_SELECTispshema = int.Parse(row["ID_OGR_SELECT"].ToString()),
                            Nameispshema = shemaT.Nameshem,
                            Naispshema = shemaT.Nashem,
                            Nomerispshema = shemaT.Nomershem,
                            Dataispshema = shemaT.Datashem,
                            Filesispshema = shemaT.Filesshem
                        });
                    }

                    return ispShemas;
                }
            }
        }
    }
}
