/*
 * Loads the AVK rows of one RRD and turns each into a Classes.AVK carrying its material
 * description, units and linked passports and certificates. get_table_all_AVK fetches the raw
 * rows. Get_All_AVK_s reads the unit list and the whole Material_All table once, then walks the
 * AVK rows, finds each material by primary key and builds a space-joined description. Linked
 * passports and certificates are resolved against lists the caller loaded beforehand, so those
 * lists must already hold every linked item. Get_one_AVK picks one AVK out of a list built this
 * way.
 */
using System;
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
            public static class Get_AVK
            {
                public static DataTable get_table_all_AVK(int rrd)
                {
                    // DateP comes back as formatted text rather than as a date. That text is
                    // stored on the AVK and is later parsed with DateTime.Parse when the AVK is
                    // exported.
                    string query = $"SELECT ID, FORMAT(DateP, 'dd.mm.yyyy') AS DateP, V, Mat, RRD, EdIzm, Osmotr, Svoystva, ID_ListRRD, Nomer, Serial, Nomnumb, Comment FROM AVK WHERE RRD = {rrd}";

                    return RedBdAccess.Get.Get_Table(My.Perem.con, query);
                }

                /// <summary>
                /// all_pasp and all_sert must contain every passport and certificate linked to
                /// these AVKs, because each link is resolved with First. Rows whose Mat is empty
                /// produce no object at all.
                /// </summary>
                public static ObservableCollection<Classes.AVK> Get_All_AVK_s(int rrd, ObservableCollection<Classes.Pasp> all_pasp, ObservableCollection<Classes.Sert> all_sert)
                {
                    ObservableCollection<Classes.AVK> AVKList = new ObservableCollection<Classes.AVK>();
                    DataTable avk = get_table_all_AVK(rrd);

                    ObservableCollection<Classes.EdIzm> edIzms = Functions.GET.Get_EdIzm.Get_All_EdIzm();

                    string query = $"SELECT ID, Name,Type01,Type02,Type03,Type04,Type05,Type06,Type07,Type08,Type09,Type10,GOST,TU,EdIzm_Type01 FROM Material_All";
                    DataTable dtAll = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    // Making ID the primary key is what lets Rows.Find look a material up by ID
                    // below; without a primary key, Find throws. Every AVK's Mat must name an
                    // existing Material_All ID, because the row that is found is used without a
                    // null check.
                    dtAll.PrimaryKey = new DataColumn[] { dtAll.Columns["ID"] };

                    foreach (DataRow row in avk.Rows)
                    {
                        string Namem = "";
                        string Namee = "";
                        string AllType = "";
                        string AllTypeNameEdIzm = "";

                        // An AVK with an empty Mat is left out of the returned list.
                        if (row["Mat"].ToString() != "")
                        {
                            DataRow rowm = dtAll.Rows.Find(int.Parse(row["Mat"].ToString()));
                            Namem = rowm["Name"].ToString();


                            // AllType is built from Type01, then the Type01 unit name, then Type02
                            // to Type10, GOST and TU, with each non-empty part joined by a space.
                            // Example: Type01 "50", unit "mm", Type02 "steel" and TU "T1" give "50
                            // mm steel T1". When Type01 is empty but a unit is set, the result
                            // starts with a space, as in " mm".
                            if (rowm["Type01"].ToString() != "")
                            {
                                AllType += rowm["Type01"].ToString();
                            }

                            if (rowm["EdIzm_Type01"].ToString() != "")
                            {
                                // Namee is the unit of the material's Type01. It stays empty when
                                // EdIzm_Type01 is empty, and the ID must exist in edIzms because
                                // Get_one_EdIzm uses First.
                                Namee = Functions.GET.Get_EdIzm.Get_one_EdIzm(int.Parse(rowm["EdIzm_Type01"].ToString()), edIzms).Namee;

                                AllType = AllType + " " + Namee;
                            }
                            if (row["EdIzm"].ToString() != "")
                            {
                                // This is the unit name of the AVK itself, looked up the same way.
                                // It is separate from Namee, which belongs to the material's
                                // Type01.
                                AllTypeNameEdIzm = Functions.GET.Get_EdIzm.Get_one_EdIzm(int.Parse(row["EdIzm"].ToString()), edIzms).Namee;
                            }
                            else
                            {
                                // An empty unit of the AVK itself becomes 0, and the
                                // unit name is left empty.
                                row["EdIzm"] = "0";
                            }
                            if (rowm["Type02"].ToString() != "")
                            {
                                AllType = AllType + " " + rowm["Type02"].ToString();
                            }
                            if (rowm["Type03"].ToString() != "")
                            {
                                AllType = AllType + " " + rowm["Type03"].ToString();
                            }
                            if (rowm["Type04"].ToString() != "")
                            {
                                AllType = AllType + " " + rowm["Type04"].ToString();
                            }
                            if (rowm["Type05"].ToString() != "")
                            {
                                AllType = AllType + " " + rowm["Type05"].ToString();
                            }
                            if (rowm["Type06"].ToString() != "")
                            {
                                AllType = AllType + " " + rowm["Type06"].ToString();
                            }
                            if (rowm["Type07"].ToString() != "")
                            {
                                AllType = AllType + " " + rowm["Type07"].ToString();
                            }
                            if (rowm["Type08"].ToString() != "")
                            {
                                AllType = AllType + " " + rowm["Type08"].ToString();
                            }
                            if (rowm["Type09"].ToString() != "")
                            {
                                AllType = AllType + " " + rowm["Type09"].ToString();
                            }
                            if (rowm["Type10"].ToString() != "")
                            {
                                AllType = AllType + " " + rowm["Type10"].ToString();
                            }
                            if (rowm["GOST"].ToString() != "")
                            {
                                AllType = AllType + " " + rowm["GOST"].ToString();
                            }
                            if (rowm["TU"].ToString() != "")
                            {
                                AllType = AllType + " " + rowm["TU"].ToString();
                            }




                            // An empty sheet link becomes 0. Later, Get_stroka_AVK finds no sheet
                            // for 0 and leaves the sheet fields empty.
                            if (row["ID_ListRRD"].ToString() == "")
                            {
                                row["ID_ListRRD"] = "0";
                            }
                            // AllType is passed twice, into two separate constructor slots. The
                            // passports and certificates are the act's own Soot_Docs links (12, ID, 21 / 23).
                            // V is read with a decimal comma, whatever the current culture.
                            Classes.AVK avk1 = new Classes.AVK(int.Parse(row["ID"].ToString()), double.Parse(row["V"].ToString().Replace(".", ","), CultureInfo.GetCultureInfo("ru-RU")), row["DateP"].ToString(), int.Parse(row["RRD"].ToString()), int.Parse(row["Mat"].ToString()),
                                Namem, rowm["Type01"].ToString(), Namee, rowm["Type02"].ToString(), rowm["Type03"].ToString(), rowm["Type04"].ToString(), rowm["Type05"].ToString(), rowm["Type06"].ToString(), rowm["Type07"].ToString(), rowm["Type08"].ToString(),
                                rowm["Type09"].ToString(), rowm["Type10"].ToString(), rowm["GOST"].ToString(), rowm["TU"].ToString(), (rowm["EdIzm_Type01"].ToString() == "" ? 0 : int.Parse(rowm["EdIzm_Type01"].ToString())), AllType,
                                int.Parse(row["EdIzm"].ToString()), AllTypeNameEdIzm, AllType, row["Osmotr"].ToString(), row["Svoystva"].ToString(), int.Parse(row["ID_ListRRD"].ToString()), row["Nomer"].ToString(), row["Serial"].ToString(),
                                row["Nomnumb"].ToString(), row["Comment"].ToString(), new ObservableCollection<Classes.Pasp>(Get_ChildSootDocs.GetList_ChildSootDocs("12", row["ID"].ToString(), "21").Select(id => Get_Pasp.Get_one_Pasp(id, all_pasp))),
                                new ObservableCollection<Classes.Sert>(Get_ChildSootDocs.GetList_ChildSootDocs("12", row["ID"].ToString(), "23").Select(id => Get_Sert.Get_one_Sert(id, all_sert))));

                            AVKList.Add(avk1);
                        }
                    }
                    // The list keeps the row order returned by the AVK query.
                    return AVKList;
                }

                public static Classes.AVK Get_one_AVK(int ID_AVK, ObservableCollection<Classes.AVK> all_AVK)
                {
                    // First throws InvalidOperationException when no AVK in all_AVK has this ID,
                    // so the ID must come from that list.
                    return all_AVK.First(item => item.IDavk == ID_AVK);
                }
            }
        }
    }
}
