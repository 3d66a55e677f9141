/*
 * Loads every passport with its used volume and attached files, lists the passports reached from a
 * work's used materials, and finds one passport by ID. Get_All_Pasp reads the Pasp table once and
 * then, for each passport, asks Get_Double_Used_Material for the summed AVK volume and Get_Files
 * for the files, both with type 21, so the number of queries grows with the number of passports.
 * Get_OGR_Select_IspPasps goes from IspMat rows to AVK IDs, through Soot_Docs to passport IDs, and
 * resolves those in the preloaded list.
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
            public static class Get_Pasp
            {
                public static ObservableCollection<Classes.Pasp> Get_All_Pasp()
                {
                    ObservableCollection<Classes.Pasp> pasps = new ObservableCollection<Classes.Pasp>();

                    // The dates come back as formatted text and are stored on the Pasp as text.
                    string query = $"SELECT ID,Name,Nomer,FORMAT(DateOT, 'dd.mm.yyyy') AS DateOT,TrigDateOT,FORMAT(DateDO, 'dd.mm.yyyy') AS DateDO,TrigDateDO,V,TrigV,Comment FROM Pasp";
                    DataTable ALL = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in ALL.Rows)
                    {
                        // An empty Trig* or V field is read as 0; V is read with a decimal comma.
                        pasps.Add(new Classes.Pasp()
                        {
                            IDpasp = int.Parse(row["ID"].ToString()),
                            Namepasp = row["Name"].ToString(),
                            Nomerpasp = row["Nomer"].ToString(),
                            Datepasp = row["DateOT"].ToString(),
                            Trig_Datepasp = int.TryParse(row["TrigDateOT"].ToString(), out int trigDateOT) ? trigDateOT : 0,
                            DateDopasp = row["DateDO"].ToString(),
                            Trig_DateDopasp = int.TryParse(row["TrigDateDO"].ToString(), out int trigDateDO) ? trigDateDO : 0,
                            Vpasp = double.TryParse(row["V"].ToString().Replace(".", ","), NumberStyles.Float, CultureInfo.GetCultureInfo("ru-RU"), out double v) ? v : 0,
                            Trig_Vpasp = int.TryParse(row["TrigV"].ToString(), out int trigV) ? trigV : 0,
                            Commentpasp = row["Comment"].ToString(),
                            Used = Functions.GET.Get_Double_Used_Material.Ispolzovano(21,int.Parse(row["ID"].ToString())),
                            Filespasp = Functions.GET.Get_Files.files(21, int.Parse(row["ID"].ToString()))
                        });
                    }

                    


                    return pasps;
                }

                /// <summary>
                /// Passports are collected per IspMat row, in query order and without
                /// deduplication: two rows on the same AVK, or two AVKs sharing a passport, list it
                /// twice. Every linked passport must be in all_pasps.
                /// </summary>
                public static ObservableCollection<Classes.Pasp> Get_OGR_Select_IspPasps(int ID_OGR_SELECT, ObservableCollection<Classes.Pasp> all_pasps)
                {
                    ObservableCollection<Classes.Pasp> pasps = new ObservableCollection<Classes.Pasp>();

                    string query = $"SELECT ID, ID_AVK, ID_OGR_SELECT, V FROM IspMat WHERE ID_OGR_SELECT = {ID_OGR_SELECT}";
                    DataTable ALL = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in ALL.Rows)
                    {
                        // ID_AVK is passed as text; a value that is not an integer fails TryParse
                        // in GetList_ChildSootDocs and adds no passports.
                        ObservableCollection<int> IDs = Get_ChildSootDocs.GetList_ChildSootDocs("12", row["ID_AVK"].ToString(), "21");

                        foreach (int ID_Pasp in IDs)
                        {
                            pasps.Add(Get_one_Pasp(ID_Pasp, all_pasps));
                        }
                    }
                    return pasps;
                }

                public static Classes.Pasp Get_one_Pasp(int ID_Pasp, ObservableCollection<Classes.Pasp> all_pasps)
                {
                    // First throws InvalidOperationException when no passport has the ID.
                    return all_pasps.First(item => item.IDpasp == ID_Pasp);
                }
            }
        }
    }
}
