/*
 * Resolves the disk path of the active template for a given type and parent. The first matching
 * Shablons_All row with Act = 1 is used. Its stored path is cut down to the bare file name, and
 * that name is placed under the Files folder of the current working directory. Problems are
 * reported in message boxes and not thrown to the caller.
 */
using GALLERIO.Functions;
using System;
using System.Data;
using System.Linq;
using System.Windows;

namespace GALLERIO
{
    namespace Functions
    {
        public static partial class GET
        {
            public static class Giperss
            {
                public static string Get_Giperss_Shablon(int type, int ID_Parents)
                {
                    string FullPath = "";

                    string query = $"SELECT Giper, ID, Type, ID_Parents, Comment, Act FROM Shablons_All WHERE ID_Parents = {ID_Parents} AND Type = {type} AND Act = 1;";

                    try
                    {
                        DataTable ALL = RedBdAccess.Get.Get_Table(My.Perem.con, query);

                        if (ALL.Rows.Count > 0)
                        {
                            string Giperssl = ALL.Rows[0]["Giper"].ToString();

                            if (Giperssl.Contains(@"\"))
                            {
                                // Only the text after the last backslash is kept, so "a\b\t.docx"
                                // becomes "t.docx" and the stored folder is ignored.
                                Giperssl = Giperssl.Substring(Giperssl.LastIndexOf(@"\") + 1);
                            }
                            FullPath = System.IO.Directory.GetCurrentDirectory() + @"\Files\" + Giperssl;

                            // A missing file is reported, but its path is still returned. Callers
                            // get "" only when no row matched or the query threw.
                            if (!System.IO.File.Exists(FullPath))
                            {
                                MessageBox.Show($"Файл \"{FullPath}\" отсутствует.");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Ошибка поиска шаблона! Проверьте список шаблонов!");
                        }

                    }
                    catch (Exception e1)
                    {
                        MessageBox.Show(e1.Message + "\n\nОшибка поиска шаблона! Проверьте список шаблонов!");
                    }
                    


                    return FullPath;
                }
            }
        }
    }
}
