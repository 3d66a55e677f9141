/*
 * Mirrors the passport loader for certificates. Get_All_Sert reads the Sert table and, for each
 * certificate, its used volume and files under type 23. Get_OGR_Select_IspSerts follows a work's
 * IspMat rows to their AVKs and through Soot_Docs to certificate IDs. Get_one_Sert resolves an ID
 * in a preloaded list. Used is the sum of V over every AVK that links the certificate, and 0 when
 * there are no links.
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
            public static class Get_Sert
            {
                /// <summary>
                /// As with passports, each row adds two queries; an empty numeric field is read as 0.
                /// </summary>
                public static ObservableCollection<Classes.Sert> Get_All_Sert()
                {
                    ObservableCollection<Classes.Sert> serts = new ObservableCollection<Classes.Sert>();

                    string query = $"SELECT ID,Name,Nomer,FORMAT(DateOT, 'dd.mm.yyyy') AS DateOT,TrigDateOT,FORMAT(DateDO, 'dd.mm.yyyy') AS DateDO,TrigDateDO,V,TrigV,Comment FROM Sert";
                    DataTable ALL = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in ALL.Rows)
                    {
                        // The three Trig fields and V fall back to 0 when they are empty or not
                        // numeric. V accepts either a point or a comma as the decimal separator:
                        // "3.5" becomes "3,5" and parses to 3.5 under ru-RU.
                        serts.Add(new Classes.Sert()
                        {
                            IDsert = int.Parse(row["ID"].ToString()),
                            Namesert = row["Name"].ToString(),
                            Nomersert = row["Nomer"].ToString(),
                            Datesert = row["DateOT"].ToString(),
                            Trig_Datesert = int.TryParse(row["TrigDateOT"].ToString(), out int trigDateOT) ? trigDateOT : 0,
                            DateDosert = row["DateDO"].ToString(),
                            Trig_DateDosert = int.TryParse(row["TrigDateDO"].ToString(), out int trigDateDO) ? trigDateDO : 0,
                            Vsert = double.TryParse(row["V"].ToString().Replace(".", ","), NumberStyles.Float, CultureInfo.GetCultureInfo("ru-RU"), out double v) ? v : 0,
                            Trig_Vsert = int.TryParse(row["TrigV"].ToString(), out int trigV) ? trigV : 0,
                            Commentsert = row["Comment"].ToString(),
                            Used = Functions.GET.Get_Double_Used_Material.Ispolzovano(23, int.Parse(row["ID"].ToString())),
                            Filessert = Functions.GET.Get_Files.files(23, int.Parse(row["ID"].ToString()))
                        });
                    }
                    return serts;
                }

                /// <summary>
                /// Certificates are listed per IspMat row, in query order and without
                /// deduplication. Each one must be in all_serts.
                /// </summary>
                public static ObservableCollection<Classes.Sert> Get_OGR_Select_IspSerts(int ID_OGR_SELECT, ObservableCollection<Classes.Sert> all_serts)
                {
                    ObservableCollection<Classes.Sert> serts = new ObservableCollection<Classes.Sert>();

                    string query = $"SELECT ID, ID_AVK, ID_OGR_SELECT, V FROM IspMat WHERE ID_OGR_SELECT = {ID_OGR_SELECT}";
                    DataTable ALL = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in ALL.Rows)
                    {
                        // An ID_AVK that is not an integer yields no certificates for that row.
                        ObservableCollection<int> IDs = Get_ChildSootDocs.GetList_ChildSootDocs("12", row["ID_AVK"].ToString(), "23");

                        foreach (int ID_Sert in IDs)
                        {
                            serts.Add(Get_one_Sert(ID_Sert, all_serts));
                        }
                    }

                    return serts;
                }

                public static Classes.Sert Get_one_Sert(int ID_Sert, ObservableCollection<Classes.Sert> all_serts)
                {
                    // First throws InvalidOperationException when no certificate has the ID.
                    return all_serts.First(item => item.IDsert == ID_Sert);
                }
            }
        }
    }
}
