/*
 * Sums the volume V of every AVK that links to one document through Soot_Docs with parent type 12;
 * callers store the sum as Used. Each link costs one more query. Example: a document linked from
 * two AVKs with V 10 and 2.5 gives 12.5, and a document with no links gives 0.
 */
using System.Data;

namespace GALLERIO
{
    namespace Functions
    {
        public static partial class GET
        {
            public static class Get_Double_Used_Material
            {
                public static double Ispolzovano(int typedoc, int iddoc)
                {
                    double ispolzovano = 0.0;

                    string query = $"SELECT ID, Type_Parent, ID_Parent, Type_Child, ID_Child FROM Soot_Docs WHERE Type_Child = {typedoc} AND ID_Child = {iddoc} AND Type_Parent = 12";
                    DataTable q = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow row in q.Rows)
                    {
                        int ID_Parent = int.Parse(row["ID_Parent"].ToString());
                        query = $"SELECT V, FORMAT(DateP, 'dd.mm.yyyy') AS DateP, ID, Mat, RRD, EdIzm, Osmotr, Svoystva, ID_ListRRD, Nomer, Serial, Nomnumb, Comment, RRD FROM AVK WHERE ID = {ID_Parent}";
                        // V is listed first in the select, and the text returned by
                        // Get_ExecuteScalar is parsed with the current culture, not with the comma
                        // replacement applied to AVK V in Get_All_AVK_s.
                        double V_AVK = double.Parse(RedBdAccess.Get.Get_ExecuteScalar(My.Perem.con, query));
                        ispolzovano = ispolzovano + V_AVK;
                    }

                    return ispolzovano;
                } 
            }
        }
    }
}
