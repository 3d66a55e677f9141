/*
 * Builds the list of files attached to one parent record. Files_Soot gives the file IDs for a
 * category and parent ID, and each ID is then read from Files_All with its own query. Callers pass
 * the same number they use as the record's Soot_Docs child type, for example 21 for a passport's
 * files and its links.
 */
using OperFiles;
using System.Collections.Generic;
using System.Data;

namespace GALLERIO
{
    namespace Functions
    {
        public static partial class GET
        {
            public static class Get_Files
            {
                public static List<OperFiles.Window1.FilesAll> files(int Category_Parent, int ID_Parent)
                {
                    List<OperFiles.Window1.FilesAll> listFiles = new List<OperFiles.Window1.FilesAll>();

                    string query = $"SELECT ID_Files FROM Files_Soot WHERE Category_Parent = {Category_Parent} AND ID_Parent = {ID_Parent}";
                    DataTable Ids = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                    foreach (DataRow id in Ids.Rows)
                    {
                        query = $"SELECT ID,FileName,Comment,GipersBD,GipersOrig,Hesh FROM Files_All WHERE ID = {id["ID_Files"]}";
                        DataTable fileInfo = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                        // Only the first Files_All row is read, so every linked ID must exist
                        // there; a link to a missing file makes Rows[0] throw.
                        OperFiles.Window1.FilesAll filesAll = new OperFiles.Window1.FilesAll()
                        {
                            IDfiles = int.Parse(fileInfo.Rows[0]["ID"].ToString()),
                            FileNamefiles = fileInfo.Rows[0]["FileName"].ToString(),
                            Commentfiles = fileInfo.Rows[0]["Comment"].ToString(),
                            GipersBDfiles = fileInfo.Rows[0]["GipersBD"].ToString(),
                            GipersOrigfiles = fileInfo.Rows[0]["GipersOrig"].ToString(),
                            Heshfiles = fileInfo.Rows[0]["Hesh"].ToString()
                        };

                        listFiles.Add(filesAll);
                    }

                    return listFiles;
                }
            }
        }
    }
}
