/*
 * Export of selected rows to a chosen folder, the choice of a default template, stored window
 * positions and the chain of selection handlers that refill the main window's lists all run
 * through this part of MainWindow. Most handlers read a list's SelectedItem, write its ID into a
 * text box such as ID_Projects or ID_Razdels, and call a Zapoln_ method that reloads the dependent
 * lists for that ID. The text-change handlers parse those boxes with int.Parse, so each box must
 * hold an integer, and "0" means nothing is chosen. Database work goes through RedBdAccess.Get
 * with the shared connection My.Perem.con and SQL strings built by joining numeric IDs into the
 * text.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Collections.Generic;

namespace GALLERIO
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        
        /// <summary>
        /// Builds a set of export lines from rows of the list whose context menu was used and hands
        /// it to PROZA_Export.Vigruz.Start_Massive together with the folder the user picks. Every
        /// step sits inside one try block. A failed cast, a non-numeric ID_Razdels or an error
        /// during export is shown as a message box, and nothing after the failing step runs.
        /// </summary>
        private void Mi_Click_Vigruzka(object sender, RoutedEventArgs e)
        {
            try
            {
                // ПЕРЕМЕННЫЕ МАКСИМАЛЬНО ЛОКАЛЬНЫЕ ДЛЯ БЫСТРОДЕЙСТВИЯ
                System.Collections.ObjectModel.ObservableCollection<Classes.AVK> dAVK = (System.Collections.ObjectModel.ObservableCollection<Classes.AVK>)this.LV_AVK.ItemsSource;
                // Each ItemsSource is cast directly to an ObservableCollection of its row type, so
                // a list bound to any other collection type throws InvalidCastException, which the
                // catch below reports. These whole collections, not only the selections, are
                // passed to the builders.
                System.Collections.ObjectModel.ObservableCollection<Classes.UricsRRD> dUrics_RRD = (System.Collections.ObjectModel.ObservableCollection<Classes.UricsRRD>)this.LV_Urics_RRD.ItemsSource;
                System.Collections.ObjectModel.ObservableCollection<Classes.RRD_List> dRRD_List = (System.Collections.ObjectModel.ObservableCollection<Classes.RRD_List>)this.LV_RRD_List.ItemsSource;
                System.Collections.ObjectModel.ObservableCollection<Classes.Pasp> dPasp = (System.Collections.ObjectModel.ObservableCollection<Classes.Pasp>)this.LV_Pasp_All.ItemsSource;
                System.Collections.ObjectModel.ObservableCollection<Classes.Sert> dSert = (System.Collections.ObjectModel.ObservableCollection<Classes.Sert>)this.LV_Sert_All.ItemsSource;
                System.Collections.ObjectModel.ObservableCollection<Classes.FizicsObjectsCategory> dFizLicObject = (System.Collections.ObjectModel.ObservableCollection<Classes.FizicsObjectsCategory>)this.LV_Fizics_Objects.ItemsSource;
                // The sender must be a MenuItem whose Parent is the ContextMenu itself. The menu's
                // Name then picks the branch below.
                System.Windows.Controls.MenuItem menuItem = (System.Windows.Controls.MenuItem)sender;
                System.Windows.Controls.ContextMenu contextMenu = (System.Windows.Controls.ContextMenu)menuItem.Parent;

                // The folder dialog opens at the desktop. Cancelling returns before anything is
                // built or written.
                string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
                using (System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog())
                {
                    folderBrowserDialog.Description = "Выбрать каталог выгрузки";
                    folderBrowserDialog.SelectedPath = folderPath;
                    folderBrowserDialog.ShowNewFolderButton = true;
                    System.Windows.Forms.DialogResult result = folderBrowserDialog.ShowDialog();
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        // The path passed on always ends with a backslash, so a choice of "D:\Out"
                        // becomes "D:\Out\".
                        folderPath = folderBrowserDialog.SelectedPath + "\\";
                    }
                    else return;
                }

                PROZA_Export.MassivStrok strok = new PROZA_Export.MassivStrok();

                // Either selection is null when nothing is chosen in LV_Projects or LV_Objects,
                // and it is passed on unchanged.
                Classes.Project project = (Classes.Project)this.LV_Projects.SelectedItem;
                Classes.Object obj = (Classes.Object)this.LV_Objects.SelectedItem;

                // The list starts empty, so a menu whose Name matches neither branch still reaches
                // Start_Massive, with no lines.
                strok.strokas = new List<PROZA_Export.Stroka>();

                // AVK branch: copies only the selected rows, shows their count and stops if the
                // user answers No. The section ID comes from ID_Razdels.
                if (contextMenu.Name == "CMenuLV_AVK")
                {
                    System.Collections.ObjectModel.ObservableCollection<Classes.AVK> dProx = new System.Collections.ObjectModel.ObservableCollection<Classes.AVK>();
                    foreach (Classes.AVK selectAVK in this.LV_AVK.SelectedItems)
                    {
                        dProx.Add(selectAVK);
                    }
                    if (MessageBox.Show("Выбрано " + dProx.Count.ToString() + " строк", "Внимание", MessageBoxButton.YesNo) == MessageBoxResult.No) { return; }

                    strok = GALLERIO.Functions.GET.massivStrok.ADD_MassivStrok_AVK(strok, dProx, int.Parse(this.ID_Razdels.Text), dUrics_RRD, dRRD_List, project, obj, 
                        dPasp, dSert, dFizLicObject);
                }

                // OGR branch: the selected OGR rows go to ADD_MassivStrok_AOSR together with the
                // whole AVK collection, and no confirmation is asked.
                if (contextMenu.Name == "CMenuLV_OGR_RRD")
                {
                    System.Collections.ObjectModel.ObservableCollection<Classes.OGR> dProx = new System.Collections.ObjectModel.ObservableCollection<Classes.OGR>();
                    foreach (Classes.OGR selectOGR in this.LV_OGR_RRD.SelectedItems)
                    {
                        dProx.Add(selectOGR);
                    }

                    strok = GALLERIO.Functions.GET.massivStrok.ADD_MassivStrok_AOSR(strok, dAVK, int.Parse(this.ID_Razdels.Text), dUrics_RRD, dRRD_List, project, obj, 
                        dPasp, dSert, dProx, dFizLicObject);
                }

                // Reached only after the folder dialog returned OK and one branch, or neither, has
                // filled strok.
                PROZA_Export.Vigruz.Start_Massive(strok, folderPath);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Walks each row now in LV_OGR_Select through the database links. IspMat gives the AVK
        /// rows used by that row. Soot_Docs gives the documents linked to each such AVK. Files_Soot
        /// and Files_All give the files attached to the linked passports and certificates. Matches
        /// are taken only from the rows loaded in LV_AVK, LV_Pasp_All and LV_Sert_All, so a linked
        /// ID that is absent from those lists is passed over. The method returns dtMat.
        /// </summary>
        private System.Data.DataTable dannie_po_materialam(Classes.OGR oGR)
        {
            // These three integers are the document type codes used in Soot_Docs and Files_Soot:
            // AVK rows act as parents, and passports and certificates act as children and as file
            // owners.
            int AVK = 12;
            int Passport = 21;
            int Certificat = 23;
            List<Classes.AVK> avks = new List<Classes.AVK>();
            List<Classes.Sert> serts = new List<Classes.Sert>();
            List<Classes.Pasp> pasps = new List<Classes.Pasp>();
            List<Classes.FileInfo> cert = new List<Classes.FileInfo>();
            List<Classes.FileInfo> pass = new List<Classes.FileInfo>();

            System.Data.DataTable dtMat = new System.Data.DataTable();
            System.Data.DataTable dtNorm = new System.Data.DataTable();
            System.Data.DataTable dtSogl = new System.Data.DataTable();
            System.Data.DataTable dtIspit = new System.Data.DataTable();

            dtMat.Columns.Add("is_tegs_for_document");
            dtMat.Columns.Add("Znachenie");
            dtMat.Columns.Add("Comment");
            dtNorm.Columns.Add("is_tegs_for_document");
            dtNorm.Columns.Add("Znachenie");
            dtNorm.Columns.Add("Comment");

            // Each row's IDzogr selects its IspMat rows, and a row with no materials is skipped.
            // An AVK used by several rows is added to avks once for each use.
            foreach (Classes.OGR_SELECT oGR_SELECT in this.LV_OGR_Select.Items)
            {
                string query = "SELECT ID_AVK, V FROM IspMat WHERE ID_OGR_SELECT = " + oGR_SELECT.IDzogr.ToString();
                System.Data.DataTable dataTable = RedBdAccess.Get.Get_Table(My.Perem.con, query);
                if (dataTable.Rows.Count == 0) { continue; }

                foreach (System.Data.DataRow dr in dataTable.Rows)
                {
                    foreach (Classes.AVK avk in this.LV_AVK.Items)
                    {
                        // IDs are compared as strings, so a match needs identical text, for
                        // example "15" from the table against an IDavk of 15.
                        if (dr["ID_AVK"].ToString() == avk.IDavk.ToString())
                        {
                            avks.Add(avk);
                            // Soot_Docs links a parent document, given as type and ID, to its
                            // child documents. Here the parent is this AVK.
                            query = "SELECT Type_Child, ID_Child FROM Soot_Docs WHERE Type_Parent = " + AVK.ToString() + " AND ID_Parent = " + avk.IDavk.ToString();
                            System.Data.DataTable soot = RedBdAccess.Get.Get_Table(My.Perem.con, query);
                            foreach (System.Data.DataRow drsoot in soot.Rows)
                            {
                                if (drsoot["Type_Child"].ToString() == Passport.ToString())
                                {
                                    foreach (Classes.Pasp pasp in LV_Pasp_All.Items)
                                    {
                                        if (drsoot["ID_Child"].ToString() == pasp.IDpasp.ToString())
                                        {
                                            pasps.Add(pasp);
                                            query = "SELECT ID_Files FROM Files_Soot WHERE Category_Parent = " + Passport.ToString() + " AND ID_Parent = " + pasp.IDpasp.ToString();
                                            System.Data.DataTable files = RedBdAccess.Get.Get_Table(My.Perem.con, query);
                                            foreach(System.Data.DataRow drfile in files.Rows)
                                            {
                                                // Each file ID from Files_Soot needs a row in
                                                // Files_All. Rows[0] throws on an empty result, and
                                                // that exception leaves this method.
                                                query = "SELECT ID, FileName, Comment, GipersBD, GipersOrig, Hesh FROM Files_All WHERE ID = " + drfile["ID_Files"].ToString();
                                                System.Data.DataTable fileall = RedBdAccess.Get.Get_Table(My.Perem.con, query);
                                                pass.Add(new Classes.FileInfo
                                                {
                                                    ID = int.Parse(fileall.Rows[0]["ID"].ToString()),
                                                    FileName = fileall.Rows[0]["FileName"].ToString(),
                                                    Comment = fileall.Rows[0]["Comment"].ToString(),
                                                    GipersBD = fileall.Rows[0]["GipersBD"].ToString(),
                                                    Hesh = fileall.Rows[0]["Hesh"].ToString(),
                                                    GipersOrig = fileall.Rows[0]["GipersOrig"].ToString()
                                                });
                                            }

                                        }
                                    }
                                }
                                // Same walk as for passports, but the certificate files are
                                // collected into cert.
                                if (drsoot["Type_Child"].ToString() == Certificat.ToString())
                                {
                                    foreach (Classes.Sert sert in LV_Sert_All.Items)
                                    {
                                        if (drsoot["ID_Child"].ToString() == sert.IDsert.ToString())
                                        {
                                            serts.Add(sert);
                                            query = "SELECT ID_Files FROM Files_Soot WHERE Category_Parent = " + Certificat.ToString() + " AND ID_Parent = " + sert.IDsert.ToString();
                                            System.Data.DataTable files = RedBdAccess.Get.Get_Table(My.Perem.con, query);
                                            foreach (System.Data.DataRow drfile in files.Rows)
                                            {
                                                query = "SELECT ID, FileName, Comment, GipersBD, GipersOrig, Hesh FROM Files_All WHERE ID = " + drfile["ID_Files"].ToString();
                                                System.Data.DataTable fileall = RedBdAccess.Get.Get_Table(My.Perem.con, query);
                                                cert.Add(new Classes.FileInfo
                                                {
                                                    ID = int.Parse(fileall.Rows[0]["ID"].ToString()),
                                                    FileName = fileall.Rows[0]["FileName"].ToString(),
                                                    Comment = fileall.Rows[0]["Comment"].ToString(),
                                                    GipersBD = fileall.Rows[0]["GipersBD"].ToString(),
                                                    Hesh = fileall.Rows[0]["Hesh"].ToString(),
                                                    GipersOrig = fileall.Rows[0]["GipersOrig"].ToString()
                                                });
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
            // Only dtMat is returned; the four lists and the other tables stay local to this call.
            return dtMat;
        }

        /// <summary>
        /// Joins the non-empty name and attribute fields of an AVK row with single spaces in a
        /// fixed order: Namem, Type01m, EdIzmTypem, then Type02m to Type10m. For example, Namem
        /// "Pipe", Type01m "", EdIzmTypem "mm" and Type02m "57x3" give "Pipe mm 57x3". When Namem
        /// is empty, the result starts with a space, as in " mm".
        /// </summary>
        private string NameMat(Classes.AVK aVK)
        {
            string MatND = "";
            if (aVK.Namem != null && aVK.Namem != "")
            {
                MatND = MatND + aVK.Namem;
            }
            if (aVK.Type01m != null && aVK.Type01m != "")
            {
                MatND = MatND + " " + aVK.Type01m;
            }
            if (aVK.EdIzmTypem != null && aVK.EdIzmTypem != "")
            {
                MatND = MatND + " " + aVK.EdIzmTypem;
            }
            if (aVK.Type02m != null && aVK.Type02m != "")
            {
                MatND = MatND + " " + aVK.Type02m;
            }
            if (aVK.Type03m != null && aVK.Type03m != "")
            {
                MatND = MatND + " " + aVK.Type03m;
            }
            if (aVK.Type04m != null && aVK.Type04m != "")
            {
                MatND = MatND + " " + aVK.Type04m;
            }
            if (aVK.Type05m != null && aVK.Type05m != "")
            {
                MatND = MatND + " " + aVK.Type05m;
            }
            if (aVK.Type06m != null && aVK.Type06m != "")
            {
                MatND = MatND + " " + aVK.Type06m;
            }
            if (aVK.Type07m != null && aVK.Type07m != "")
            {
                MatND = MatND + " " + aVK.Type07m;
            }
            if (aVK.Type08m != null && aVK.Type08m != "")
            {
                MatND = MatND + " " + aVK.Type08m;
            }
            if (aVK.Type09m != null && aVK.Type09m != "")
            {
                MatND = MatND + " " + aVK.Type09m;
            }
            if (aVK.Type10m != null && aVK.Type10m != "")
            {
                MatND = MatND + " " + aVK.Type10m;
            }
            return MatND;
        }
        /// <summary>
        /// Returns true when any row's value in column_name contains value, ignoring case, so the
        /// value "beton" matches a row holding "Beton M300". An empty table returns false, and the
        /// loop stops at the first match.
        /// </summary>
        private bool est_povtor_sovpadenie(System.Data.DataTable dt, string value, string column_name)
        {
            bool est = false;
            foreach (object selectInfo in dt.Rows)
            {
                System.Data.DataRow dcol = (System.Data.DataRow)selectInfo;
                string tex = dcol[column_name].ToString();
                string st = tex.ToLower();
                if (st.Contains(value.ToLower()))
                {
                    est = true;
                    break;
                }
            }
            return est;
        }

        /// <summary>
        /// Makes the selected template the active one in its list. The row gets Acts and Activitys
        /// set to 1 and Act = 1 in Shablons_All, and every other row of the same list that is still
        /// active is set to 0 both in memory and in the table. Get_Giperss_Shablon reads the first
        /// Act = 1 row for a type and parent, so this choice decides which file it returns. Rows
        /// not loaded in the list are not touched.
        /// </summary>
        private void Mi_Click_Umolchanie(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.MenuItem menuItem = (System.Windows.Controls.MenuItem)sender;
            System.Windows.Controls.ContextMenu contextMenu = (System.Windows.Controls.ContextMenu)menuItem.Parent;

            if (contextMenu.Name == "CMenuLV_AVK_Shablon")
            {
                Classes.Shablon shablon = new Classes.Shablon();
                // With no selection, the method returns before any update.
                shablon = (Classes.Shablon)LV_AVK_Shablon.SelectedItem;
                if (shablon == null) return;
                shablon.Acts = 1;
                shablon.Activitys = 1;
                string query = "UPDATE Shablons_All SET Act = 1 WHERE ID = " + shablon.IDs.ToString() + ";";
                RedBdAccess.Get.Vipolnit(My.Perem.con, query);

                foreach (Classes.Shablon sablon in LV_AVK_Shablon.Items)
                {
                    if (sablon.IDs == shablon.IDs) continue;
                    // Rows already at 0 are skipped, so an UPDATE is sent only for rows that
                    // change.
                    if (sablon.Acts == 0) continue;
                    sablon.Acts = 0;
                    sablon.Activitys = 0;
                    query = "UPDATE Shablons_All SET Act = 0 WHERE ID = " + sablon.IDs.ToString() + ";";
                    RedBdAccess.Get.Vipolnit(My.Perem.con, query);
                }
            }
            // Same steps for the OGR template list.
            if (contextMenu.Name == "CMenuLV_OGR_Shablon")
            {
                Classes.Shablon shablon = new Classes.Shablon();
                shablon = (Classes.Shablon)LV_OGR_Shablon.SelectedItem;
                if (shablon == null) return;
                shablon.Acts = 1;
                shablon.Activitys = 1;
                string query = "UPDATE Shablons_All SET Act = 1 WHERE ID = " + shablon.IDs.ToString();
                RedBdAccess.Get.Vipolnit(My.Perem.con, query);

                foreach (Classes.Shablon sablon in LV_OGR_Shablon.Items)
                {
                    if (sablon.IDs == shablon.IDs) continue;
                    if (sablon.Acts == 0) continue;
                    sablon.Acts = 0;
                    sablon.Activitys = 0;
                    query = "UPDATE Shablons_All SET Act = 0 WHERE ID = " + sablon.IDs.ToString();
                    RedBdAccess.Get.Vipolnit(My.Perem.con, query);
                }
            }
        }

        /// <summary>
        /// Moves win to the position saved for this type in Form1_Poz, or sets it to start centred
        /// on screen when no row exists. Coord_X holds the top edge and Coord_Y the left edge,
        /// which is the layout SaveLocationWin writes. For example, Coord_X 120 and Coord_Y 300
        /// give Top 120 and Left 300. The result is true in both cases.
        /// </summary>
        private bool LocationWin(System.Windows.Navigation.NavigationWindow win, int type)
        {
            bool est = true;

            string query = "SELECT ID, Coord_X, Coord_Y, Type FROM Form1_Poz WHERE Type = " + type.ToString();
            System.Data.DataTable dataTable = RedBdAccess.Get.Get_Table(My.Perem.con, query);

            if (dataTable.Rows.Count > 0)
            {
                // A non-integer coordinate in the table makes int.Parse throw out of this method.
                int x = int.Parse(dataTable.Rows[0]["Coord_X"].ToString());
                int y = int.Parse(dataTable.Rows[0]["Coord_Y"].ToString());

                win.Top = x;
                win.Left = y;
            }
            else win.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            return est;
        }

        /// <summary>
        /// Stores a window position for type in Form1_Poz. It updates the first existing row for
        /// that type or, if there is none, inserts one, so each type normally keeps a single row.
        /// Coord_Top goes to Coord_X and Coord_Left to Coord_Y, the layout LocationWin reads back.
        /// </summary>
        private void SaveLocationWin(int Coord_Left, int Coord_Top, int type)
        {
            string query = "SELECT ID, Coord_X, Coord_Y, Type FROM Form1_Poz WHERE Type = " + type.ToString();
            System.Data.DataTable dataTable = RedBdAccess.Get.Get_Table(My.Perem.con, query);

            if (dataTable.Rows.Count > 0)
            {
                query = "UPDATE Form1_Poz SET Coord_X = " + Coord_Top.ToString() +
                    ", Coord_Y = " + Coord_Left.ToString() + " WHERE ID = " + dataTable.Rows[0]["ID"].ToString();
            }
            else
            {
                query = "INSERT INTO Form1_Poz (Coord_X, Coord_Y, Type) VALUES (" + Coord_Top.ToString() +
                    ", " + Coord_Left.ToString() + ", " + type.ToString() + ")";
            }
            RedBdAccess.Get.Vipolnit(My.Perem.con, query);

        }

        /// <summary>
        /// Finds the active template file for a type and parent ID and maps it into the Files
        /// folder under the current directory. Only the part of Giper after the last backslash is
        /// kept, so "C:\Docs\akt.docx" becomes the current directory plus "\Files\akt.docx". With
        /// no active row, or after a database error that is shown to the user, the result is an
        /// empty string. If several rows are active, the first one returned is used.
        /// </summary>
        private string Get_Giperss_Shablon(int type, int ID_Parents)
        {
            string shabl = "";

            string query = "SELECT Giper, ID, Type, ID_Parents, Comment, Act FROM Shablons_All WHERE ID_Parents = " + ID_Parents.ToString() + " AND Type = " + type.ToString() + " AND Act = 1;";

            try
            {
                System.Data.DataTable dataTable = RedBdAccess.Get.Get_Table(My.Perem.con, query);
                if (dataTable.Rows.Count > 0)
                {
                    string datt = dataTable.Rows[0]["Giper"].ToString();
                    if (datt.Contains("\\"))
                    {
                        datt = datt.Substring(datt.LastIndexOf("\\") + 1);
                    }
                    shabl = Directory.GetCurrentDirectory() + "\\Files\\" + datt;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + "\n\nОшибка поиска шаблона! Проверьте список шаблонов!");
            }
            return shabl;
        }
    
        /// <summary>
        /// Builds one DataTable for each RRD firm and category pair it visits. Each table is named
        /// "OTV_" plus the category's IDuoc and holds the persons from LV_Fizics_RRD whose order
        /// period covers DateDoc. Each firm in LV_Urics_RRD, and then each category in
        /// LV_RRD_Category, is selected in turn. The inner loops read those lists as they stand
        /// after each selection; LV_UricsRRDSelect and LV_RRDCategory_Select refill them when their
        /// selection events reach them. The visible selections end on the last firm and category. A
        /// repeated IDuoc gives a repeated table name, and DataSet.Tables.Add throws on it.
        /// </summary>
        private System.Data.DataSet Spisok_Otvetstvennih(DateTime DateDoc)
        {
            System.Data.DataSet dataOtv = new System.Data.DataSet();
            foreach (object selectItem in this.LV_Urics_RRD.Items)
            {
                Classes.UricsRRD ur = (Classes.UricsRRD)selectItem;
                this.LV_Urics_RRD.SelectedItem = ur;
                foreach (object selectItemc in this.LV_RRD_Category.Items)
                {
                    Classes.Category cat = (Classes.Category)selectItemc;
                    this.LV_RRD_Category.SelectedItem = cat;

                    // The short columns "Ф.", "И." and "О." hold the initials of the full-name
                    // columns next to them.
                    System.Data.DataTable tabotv = new System.Data.DataTable();
                    tabotv.TableName = "OTV_" + cat.IDuoc.ToString();
                    tabotv.Columns.Add("Фамилия");
                    tabotv.Columns.Add("Ф.");
                    tabotv.Columns.Add("Имя");
                    tabotv.Columns.Add("И.");
                    tabotv.Columns.Add("Отчество");
                    tabotv.Columns.Add("О.");
                    tabotv.Columns.Add("Номер приказа");
                    tabotv.Columns.Add("Дата ОТ");
                    tabotv.Columns.Add("Дата ДО");
                    tabotv.Columns.Add("Должность");
                    tabotv.Columns.Add("Организация");
                    tabotv.Columns.Add("Адрес");
                    foreach (object selectInfo in this.LV_Fizics_RRD.Items)
                    {
                        Classes.FizicsRRDCategory li = (Classes.FizicsRRDCategory)selectInfo;
                        // Dates are parsed with DateTime.Parse under the current culture. Text
                        // that does not parse throws FormatException out of this method.
                        DateTime dateOT = DateTime.Parse(li.DateOTfu);
                        DateTime dateDO = DateTime.Parse(li.DateDOfu);
                        // Both bounds are inclusive, so a DateDoc equal to either parsed date
                        // keeps the person in the table.
                        if (dateOT <= DateDoc)
                        {
                            if (dateDO >= DateDoc)
                            {
                                System.Data.DataRow dr = tabotv.NewRow();
                                dr["Фамилия"] = li.Surnamef;
                                // An empty name leaves its initial column unset, so that cell
                                // stays DBNull.
                                if (li.Surnamef.Length > 0)
                                {
                                    dr["Ф."] = li.Surnamef.Substring(0, 1) + ".";
                                }
                                dr["Имя"] = li.Namef;
                                if (li.Namef.Length > 0)
                                {
                                    dr["И."] = li.Namef.Substring(0, 1) + ".";
                                }
                                dr["Отчество"] = li.Fathernamef;
                                if (li.Fathernamef.Length > 0)
                                {
                                    dr["О."] = li.Fathernamef.Substring(0, 1) + ".";
                                }
                                dr["Номер приказа"] = li.Nomerfu;
                                dr["Дата ОТ"] = li.DateOTfu;
                                dr["Дата ДО"] = li.DateDOfu;
                                dr["Должность"] = li.Named;
                                // Organisation and address come from the firm being visited, not
                                // from the person row.
                                dr["Организация"] = ur.Fullname;
                                dr["Адрес"] = ur.AdresUr;
                                tabotv.Rows.Add(dr);
                            }
                        }
                    }
                    dataOtv.Tables.Add(tabotv);
                }
            }
            return dataOtv;
        }

        /// <summary>
        /// A new project resets ID_Objects to "0", reloads the objects and project firms for the
        /// new ID, and reloads the project persons list with ID 0.
        /// </summary>
        private void ID_Projects_Change(object sender, TextChangedEventArgs e)
        {
            // Returns while TabItem_Projects is still null, so text changes that arrive before the
            // tab exists do nothing.
            if (this.TabItem_Projects == null) return;
            // The header returns to the default label only for "0". Other IDs keep the header set
            // by LV_Projects_Dclick.
            if (this.ID_Projects.Text == "0")
            {
                this.TabItem_Projects.Header = "Проект";
            }
            this.ID_Objects.Text = "0";
            Zapoln_LV_Objects(int.Parse(this.ID_Projects.Text));
            Zapoln_LV_Urics_Projects(int.Parse(this.ID_Projects.Text));
            Zapoln_LV_Fizics_UricsProjects(0);
        }
        /// <summary>
        /// Reloads everything below the object. It calls ID_Razdels_Change directly with null
        /// arguments, which that handler does not read, then reloads the sections and the object
        /// firms.
        /// </summary>
        private void ID_Objects_Change(object sender, TextChangedEventArgs e)
        {
            if (this.TabItem_Objects == null) return;
            if (this.ID_Objects.Text == "0")
            {
                this.TabItem_Objects.Header = "Объект";
            }
            this.ID_Razdels_Change(null, null);
            Zapoln_LV_Razdels(int.Parse(this.ID_Objects.Text));
            Zapoln_LV_Urics_Objects(int.Parse(this.ID_Objects.Text));
        }
        /// <summary>
        /// Reloads the nine section-level lists filled by the Zapoln_ calls below for the section
        /// ID in ID_Razdels.
        /// </summary>
        private void ID_Razdels_Change(object sender, TextChangedEventArgs e)
        {
            if (this.TabItem_Objects == null) return;
            if (this.ID_Razdels.Text == "0")
            {
                this.TabItem_Razdels.Header = "Раздел";
            }
            // int.Parse throws on empty or non-numeric text, and this handler does not catch it.
            int iid = int.Parse(this.ID_Razdels.Text);
            Zapoln_LV_AVK(iid);
            Zapoln_LV_AVK_Shablon(iid);
            Zapoln_LV_OGR_Shablon(iid);
            Zapoln_LV_RRD_List(iid);
            Zapoln_LV_OGR_RRD(iid);
            Zapoln_LV_RazdelShema(iid);
            Zapoln_LV_RazdelSoglasovanie(iid);
            Zapoln_LV_RazdelExpertiza(iid);
            Zapoln_LV_RazdelIspitanie(iid);
        }

        /// <summary>
        /// Sums a quantity over every AVK row linked in Soot_Docs to the document given by typedoc
        /// and iddoc, with 12 as the parent type (the code dannie_po_materialam calls AVK). For
        /// each link, the scalar result of the AVK query is parsed as a double and added, and V is
        /// the first column that query names. No links give 0. For example, two linked rows holding
        /// 2.5 and 4 give 6.5. A value that does not parse throws.
        /// </summary>
        private double Ispolzovano(int typedoc, int iddoc)
        {
            double est = 0;
            string query = "";
            query = "SELECT ID, Type_Parent, ID_Parent, Type_Child, ID_Child FROM Soot_Docs WHERE Type_Child = " + typedoc.ToString() +
                " AND ID_Child = " + iddoc.ToString() + " AND Type_Parent = " + 12.ToString();
            System.Data.DataTable dt = RedBdAccess.Get.Get_Table(My.Perem.con, query);
            foreach (System.Data.DataRow dataRow in dt.Rows)
            {
                int idavk = int.Parse(dataRow["ID_Parent"].ToString());

                query = "SELECT V, FORMAT(DateP, 'dd.mm.yyyy') AS DateP, ID, Mat, RRD, EdIzm, Osmotr, Svoystva, ID_ListRRD, Nomer, Serial, Nomnumb, Comment, RRD FROM AVK WHERE ID = " + idavk.ToString();
                est += double.Parse(RedBdAccess.Get.Get_ExecuteScalar(My.Perem.con, query));

            }

            return est;
        }

        /// <summary>
        /// Applies the check box state to this window's Topmost and stores the same flag in
        /// My.Class1.topmost.
        /// </summary>
        private void MainChecked(object sender, RoutedEventArgs e)
        {
            this.Topmost = this.MainChecked_OnTop.IsChecked.Value;
            My.Class1.topmost = this.Topmost;
        }

        /// <summary>
        /// Records the chosen project firm's ID in ID_Urics_Projects and loads its persons. A
        /// cleared selection changes nothing.
        /// </summary>
        private void LV_UricsProjectSelect(object sender, SelectionChangedEventArgs e)
        {
            Classes.UricsProject ur = (Classes.UricsProject)this.LV_Urics_Projects.SelectedItem;
            if (ur == null) return;
            this.ID_Urics_Projects.Text = ur.IDup.ToString();
            Zapoln_LV_Fizics_UricsProjects(ur.IDup);
        }
        private void LV_Fizics_ProjectsSelect(object sender, SelectionChangedEventArgs e)
        {
            Classes.Fizics_UricsProject fl = (Classes.Fizics_UricsProject)this.LV_Fizics_Projects.SelectedItem;
        }

        /// <summary>
        /// Same for object firms: the ID goes to ID_Urics_Objects and that firm's categories are
        /// loaded.
        /// </summary>
        private void LV_UricsObjectsSelect(object sender, SelectionChangedEventArgs e)
        {
            Classes.UricsObjects ur = (Classes.UricsObjects)this.LV_Urics_Objects.SelectedItem;
            if (ur == null) return;
            this.ID_Urics_Objects.Text = ur.IDuo.ToString();
            Zapoln_LV_UricsObjectsCategory(ur.IDuo);
        }
        private void LV_Fizics_ObjectsSelect(object sender, SelectionChangedEventArgs e)
        {
            Classes.Category cat = (Classes.Category)this.LV_Fizics_Objects_Category.SelectedItem;
        }

        /// <summary>
        /// ID_Urics_RRD is reset to "0" first, so a cleared selection leaves "0". Otherwise the
        /// firm's IDurrd is stored, and the category list is filled from its IDuo.
        /// </summary>
        private void LV_UricsRRDSelect(object sender, SelectionChangedEventArgs e)
        {
            this.ID_Urics_RRD.Text = "0";
            Classes.UricsRRD ur = (Classes.UricsRRD)this.LV_Urics_RRD.SelectedItem;
            if (ur == null) return;
            this.ID_Urics_RRD.Text = ur.IDurrd.ToString();
            Zapoln_LV_RRDCategory(ur.IDuo);
        }
        /// <summary>
        /// Same reset-then-fill pattern: the category ID goes into ID_Urics_Objects_Category and
        /// that category's persons into LV_Fizics_Objects.
        /// </summary>
        private void LV_Fizics_CategorySelect(object sender, SelectionChangedEventArgs e)
        {
            this.ID_Urics_Objects_Category.Text = "0";
            Classes.Category cat = (Classes.Category)this.LV_Fizics_Objects_Category.SelectedItem;
            if (cat == null) return;
            this.ID_Urics_Objects_Category.Text = cat.IDuoc.ToString();
            Zapoln_LV_Fizics_Objects(cat.IDuoc);
        }
        /// <summary>
        /// The RRD category ID goes into ID_RRD_Category, and its persons into LV_Fizics_RRD, which
        /// Spisok_Otvetstvennih reads.
        /// </summary>
        private void LV_RRDCategory_Select(object sender, SelectionChangedEventArgs e)
        {
            this.ID_RRD_Category.Text = "0";
            Classes.Category cat = (Classes.Category)this.LV_RRD_Category.SelectedItem;
            if (cat == null) return;
            this.ID_RRD_Category.Text = cat.IDuoc.ToString();
            Zapoln_LV_Fizics_RRD(cat.IDuoc);
        }

        /// <summary>
        /// A double-click confirms a project: its ID goes into ID_Projects and its short name onto
        /// the tab. With no selection, the box gets "0" and the tab gets the default label.
        /// </summary>
        private void LV_Projects_Dclick(object sender, MouseButtonEventArgs e)
        {
            Classes.Project p = (Classes.Project)LV_Projects.SelectedItem;
            if (p == null)
            {
                this.ID_Projects.Text = "0";
                this.TabItem_Projects.Header = "Проект";
            }
            else
            {
                this.ID_Projects.Text = p.ID.ToString();
                this.TabItem_Projects.Header = p.ShortName;
            }
        }
        /// <summary>
        /// Same confirmation for an object, writing ID_Objects and the object tab header.
        /// </summary>
        private void LV_Objects_Dclick(object sender, MouseButtonEventArgs e)
        {
            Classes.Object o = (Classes.Object)LV_Objects.SelectedItem;
            if (o == null)
            {
                this.ID_Objects.Text = "0";
                this.TabItem_Objects.Header = "Объект";
            }
            else
            {
                this.ID_Objects.Text = o.ID.ToString();
                this.TabItem_Objects.Header = o.ShortName;
            }
        }
        /// <summary>
        /// Like the project and object handlers, but a chosen section also loads its RRD firms at
        /// once with Zapoln_LV_Urics_RRD.
        /// </summary>
        private void LV_Razdels_Dclick(object sender, MouseButtonEventArgs e)
        {
            Classes.Razdel r = (Classes.Razdel)LV_Razdels.SelectedItem;
            if (r == null)
            {
                this.ID_Razdels.Text = "0";
                this.TabItem_Razdels.Header = "Раздел";

            }
            else
            {
                this.ID_Razdels.Text = r.ID.ToString();
                this.TabItem_Razdels.Header = r.ShortName;
                Zapoln_LV_Urics_RRD(r.ID);
            }
        }


        /// <summary>
        /// Reads the element returned by ImportXML.Class1.Main and, for each child named "entry",
        /// lists its child nodes as name = text under a running number. The result is shown in
        /// Setting_TB_001. Children with other names are skipped and not counted. A null element
        /// leaves the box unchanged. For example, a first entry with a child code holding 7 adds
        /// "\nNomer 1\ncode = 7".
        /// </summary>
        private void XML_Read(object sender, RoutedEventArgs e)
        {
            ImportXML.Class1 imclass = new ImportXML.Class1();
            // читаем xml
            System.Xml.XmlElement node = imclass.Main();
            string snode = "";
            int nomer = 0;
            if (node == null) return;

            foreach (System.Xml.XmlNode entry in node)
            {
                // Xml tag + attributes
                if (entry.Name != "entry") continue;
                nomer++;

                if (entry.Attributes.Count > 0)
                {
                    System.Xml.XmlNode attr = entry.Attributes.GetNamedItem("name");
                }

                    // Xml values
                foreach (System.Xml.XmlNode xmlNode in entry.ChildNodes)
                {
                    // The number is repeated for every child, so an entry with two children adds
                    // two "Nomer" lines.
                    snode += "\nNomer " + nomer.ToString() + "\n" + xmlNode.Name + " = " + xmlNode.InnerText;
                }
                    
            }
            Setting_TB_001.Text = snode;
        }

        /// <summary>
        /// Shows an open-file dialog limited to .xml files and starting at the desktop. Returns the
        /// chosen path, or an empty string when the user cancels.
        /// </summary>
        internal static string OpenF()
        {
            string strPath = "";

            System.Windows.Forms.OpenFileDialog load_dialog = new System.Windows.Forms.OpenFileDialog();

            string desktopPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
            load_dialog.InitialDirectory = desktopPath;

            load_dialog.Title = "Выберите или введите имя файла";
            load_dialog.Filter = "Файл xml (*.xml)|*.xml";
            load_dialog.FilterIndex = 1;
            load_dialog.FileName = "";

            if (load_dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                strPath = load_dialog.FileName;
            }

            return strPath;
        }

        /// <summary>
        /// Loads the OGR_SELECT rows of the selected OGR row, then stores its ID in ID_OGR. With no
        /// selection, ID_OGR stays "0".
        /// </summary>
        private void LV_OGRSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.ID_OGR.Text = "0";
            Classes.OGR ogr = (Classes.OGR)LV_OGR_RRD.SelectedItem;
            if (ogr == null) return;

            Zapoln_LV_OGR_Select(ogr.OGR_SELECTogr);
            this.ID_OGR.Text = ogr.IDogr.ToString();
        }
        /// <summary>
        /// Clears all six detail panels with ID 0 and null first, so a cleared selection leaves
        /// them empty. For a selected row, it then refills them from the row's IDzogr and matching
        /// Isp fields and fills the list from GALLERIO.Functions.GET.Calendar.Get_Short_Calendar
        /// for that ID.
        /// </summary>
        private void LV_OGR_Select_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Classes.OGR_SELECT osel = (Classes.OGR_SELECT)LV_OGR_Select.SelectedItem;

            Zapoln_OGR_SELECT_Mat(0, null);
            Zapoln_OGR_SELECT_Norm(0, null);
            Zapoln_OGR_SELECT_Sogl(0, null);
            Zapoln_OGR_SELECT_Ispit(0, null);
            Zapoln_OGR_SELECT_Expert(0, null);
            Zapoln_OGR_SELECT_Shem(0, null);

            if (osel == null) return;

            // Zapoln_OGR_SELECT_Mat_CMB runs before the panels are refilled and only when a row is
            // selected.
            Zapoln_OGR_SELECT_Mat_CMB();

            Zapoln_OGR_SELECT_Mat(osel.IDzogr, osel.IspMat);
            Zapoln_OGR_SELECT_Norm(osel.IDzogr, osel.IspNorm);
            Zapoln_OGR_SELECT_Sogl(osel.IDzogr, osel.IspSogl);
            Zapoln_OGR_SELECT_Ispit(osel.IDzogr, osel.IspIspit);
            Zapoln_OGR_SELECT_Expert(osel.IDzogr, osel.IspExpert);
            Zapoln_OGR_SELECT_Shem(osel.IDzogr, osel.IspShema);

            Zapoln_LB_Dates( GALLERIO.Functions.GET.Calendar.Get_Short_Calendar(osel.IDzogr));

        }

    }


}
