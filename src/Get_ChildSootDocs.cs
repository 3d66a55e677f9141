/*
 * Returns the ID_Child values of Soot_Docs rows that link one parent to children of one type, such
 * as the IDs that callers resolve as an AVK's passports or certificates. All three arguments
 * arrive as text and are parsed first. If any of them is not an integer, the list comes back empty
 * without a query, so an empty ID such as "" yields no children. IDs keep the order in which the
 * query returns them.
 */
using GALLERIO.Functions;
using System.Collections.ObjectModel;
using System.Data;
using System.Windows;

namespace GALLERIO
{
    namespace Functions
    {
        public static partial class GET
        {
            public static class Get_ChildSootDocs
            {
                public static ObservableCollection<int> GetList_ChildSootDocs(string Type_Parent, string ID_Parent, string Type_Child)
                {
                    ObservableCollection<int> IDs = new ObservableCollection<int>();

                    int typeParent, idParent, typeChild;
                    if (!int.TryParse(Type_Parent, out typeParent) || !int.TryParse(ID_Parent, out idParent) || !int.TryParse(Type_Child, out typeChild))
                    {
                        return IDs;
                    }

                    string query = $"SELECT ID_Child FROM Soot_Docs WHERE Type_Parent = {typeParent} AND Type_Child = {typeChild} AND ID_Parent = {idParent}";

                    DataTable ALL = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow id in ALL.Rows)
                    {
                        // ID_Child must be numeric, because int.Parse throws on an empty value.
                        IDs.Add(int.Parse(id["ID_Child"].ToString()));
                    }

                    return IDs;
                }
            }
        }
    }
}
