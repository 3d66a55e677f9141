/*
 * Opens an editor for the record selected in one of the main window's list views, choosing which
 * record from the Name of the context menu that raised the click. For most lists, one handler
 * builds a Page1 inside a new NavigationWindow and calls the matching My.page1_ configurator for
 * that record kind. It then copies the record's fields into the page's text boxes, date pickers,
 * check boxes and combo boxes, and shows the window owned by the main window. Each kind sets a
 * numeric code that becomes the page's Type_Int and also picks the window's placement. The OGR
 * usage lists are edited in place instead: their IDs go into My.Perem, and the main window's own
 * combo box and button are switched to a write mode through Vibrat_Isp.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Navigation;

using GALLERIO.Classes;

using Microsoft.Win32;
using RedBdAccess;
using PROZA_Export;
using OperFiles;
using ImportXML;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Net.Http;
using Telegram.Bot;
using Newtonsoft.Json;

namespace GALLERIO
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region MENU
        #region Window_               
        #endregion       
        #region CM_

        /// <summary>
        /// Shared Click handler for the "edit" items of many list-view context menus. It expects
        /// sender to be a MenuItem whose direct Parent is a ContextMenu. The branch is chosen by
        /// the ContextMenu's Name, not by the item's name. Each branch reads SelectedItem of its
        /// own list view and returns early when nothing is selected. The branches are separate if
        /// statements rather than else-if, but the Names they compare are all different, so at most
        /// one of them runs.
        /// </summary>
        private void Mi_Click_Redactor(object sender, RoutedEventArgs e)
        {
            // These casts throw InvalidCastException if the handler is attached to anything other
            // than a MenuItem sitting directly in a ContextMenu.
            System.Windows.Controls.MenuItem sen = (System.Windows.Controls.MenuItem)sender;
            System.Windows.Controls.ContextMenu sen_parent = (System.Windows.Controls.ContextMenu)sen.Parent;
            // Each branch overwrites this code: 1 for projects, 2 for objects, and so on up to 30
            // for tests. After the branches it is written to Type_Int and passed to LocationWin.
            // If no menu Name matches, it stays 0 and the code still reaches the shared tail,
            // showing a page that no configurator has set up.
            int obj_num = 0; // защита от попытки редактирования пустого окна!

            // Навигация по страницам!
            NavigationWindow OkNavig = new NavigationWindow();
            // The page and its window are created before any branch is chosen, so they also exist
            // in the OGR usage branches, which return without ever showing them.
            Page1 Page1_Set = new Page1();
            // Gives the page a reference back to this main window.
            Page1_Set.MW = this;
            OkNavig.Content = Page1_Set;

            #region Proekt
            // Project branch: only this branch sets OBJECT, and it does so before the configurator
            // runs, so the configurator can already read the selected project.
            if (sen_parent.Name == "CMenuLV_Projects")
            {
                GALLERIO.Classes.Project itemP = new GALLERIO.Classes.Project();
                itemP = (GALLERIO.Classes.Project)LV_Projects.SelectedItem;
                // With no selection the handler returns here, and the NavigationWindow created
                // above is never shown.
                if (itemP == null) { return; }
                Page1_Set.OBJECT = itemP;
                // The configurator is called before any field is filled, so the values written
                // below go into the controls it has prepared rather than being overwritten by it.
                My.page1_.Page1_Projects(Page1_Set);

                // Fixed-size window; the scheme, approval, expertise and test branches use
                // CanResizeWithGrip instead.
                OkNavig.ResizeMode = ResizeMode.NoResize;

                obj_num = 1;
                // Переносим в окно редактирования
                int Item_ID = itemP.ID;
                string Item_Short = itemP.ShortName;
                string Item_Long = itemP.LongName;

                Page1_Set.TB_Short.Text = Item_Short;
                Page1_Set.TB_Long.Text = Item_Long;
                // Red_Int always carries the database ID of the record being edited. For example,
                // a project with ID 17 gives Red_Int 17.
                Page1_Set.Red_Int = Item_ID;
            }
            #endregion
            #region Object
            // Object branch: it fills the same short and long name fields as the project branch,
            // but does not set OBJECT.
            if (sen_parent.Name == "CMenuLV_Objects")
            {
                GALLERIO.Classes.Object itemO = (GALLERIO.Classes.Object)LV_Objects.SelectedItem;
                if (itemO == null) { return; }

                My.page1_.Page1_Objects(Page1_Set);
                OkNavig.ResizeMode = ResizeMode.NoResize;

                obj_num = 2;
                // Переносим в окно редактирования
                int Item_ID = itemO.ID;
                string Item_Short = itemO.ShortName;
                string Item_Long = itemO.LongName;

                Page1_Set.TB_Short.Text = Item_Short;
                Page1_Set.TB_Long.Text = Item_Long;
                Page1_Set.Red_Int = Item_ID;
            }
            #endregion
            #region Razdel
            // Section branch, with code 3. It has the same field layout as projects and objects.
            if (sen_parent.Name == "CMenuLV_Razdels")
            {
                GALLERIO.Classes.Razdel itemR = (GALLERIO.Classes.Razdel)LV_Razdels.SelectedItem;
                if (itemR == null) { return; }
                My.page1_.Page1_Razdels(Page1_Set);
                OkNavig.ResizeMode = ResizeMode.NoResize;

                obj_num = 3;
                // Переносим в окно редактирования
                int Item_ID = itemR.ID;
                string Item_Short = itemR.ShortName;
                string Item_Long = itemR.LongName;

                Page1_Set.TB_Short.Text = Item_Short;
                Page1_Set.TB_Long.Text = Item_Long;
                Page1_Set.Red_Int = Item_ID;
            }
            #endregion

            #region Fizics
            // Person branch. Surname goes to TB_Short, first name to TB_Short_Second, patronymic
            // to TB_Long_Second, INNf to TB_001 and NRSf to TB_002.
            if (sen_parent.Name == "CMenuLV_Fizics_All")
            {
                GALLERIO.Classes.Fizic itemF = (GALLERIO.Classes.Fizic)LV_Fizics_All.SelectedItem;
                if (itemF == null) { return; }

                My.page1_.Page1_Fizics_All(Page1_Set);
                OkNavig.ResizeMode = ResizeMode.NoResize;

                obj_num = 4;
                // Переносим в окно редактирования
                int Item_ID = itemF.IDf;
                string Item_Short = itemF.Surnamef;
                string Item_Long1 = itemF.Namef;
                string Item_Long2 = itemF.Fathernamef;
                string Item_Long3 = itemF.INNf;

                Page1_Set.TB_Short.Text = Item_Short;
                Page1_Set.TB_Short_Second.Text = Item_Long1;
                Page1_Set.TB_Long_Second.Text = Item_Long2;
                Page1_Set.TB_001.Text = Item_Long3;
                Page1_Set.TB_002.Text = itemF.NRSf;
                Page1_Set.Red_Int = Item_ID;
            }

            #endregion
            #region Dolgnost
            // Position branch: only the name and ID are passed on. Its code is 7, so the numbers
            // do not follow the order of the branches.
            if (sen_parent.Name == "CMenuLV_Dolgnost_All")
            {
                GALLERIO.Classes.Dolgnost itemD = (GALLERIO.Classes.Dolgnost)LV_Dolgnost_All.SelectedItem;
                if (itemD == null) { return; }

                My.page1_.Page1_Dolgnost_All(Page1_Set);
                OkNavig.ResizeMode = ResizeMode.NoResize;

                obj_num = 7;
                // Переносим в окно редактирования
                int Item_ID = itemD.IDd;
                string Item_Short = itemD.Named;

                Page1_Set.TB_Short.Text = Item_Short;
                Page1_Set.Red_Int = Item_ID;
            }

            #endregion
            #region Urics
            // Legal-entity branch, with code 5. Full name, legal address and e-mail fill the first
            // three text fields.
            if (sen_parent.Name == "CMenuLV_Urics_All")
            {
                GALLERIO.Classes.Urics itemU = new Classes.Urics(0, "", "", "", 0, "");
                itemU = (GALLERIO.Classes.Urics)LV_Urics_All.SelectedItem;
                if (itemU == null) { return; }

                My.page1_.Page1_Urics_All(Page1_Set);
                OkNavig.ResizeMode = ResizeMode.NoResize;

                obj_num = 5;
                // Переносим в окно редактирования
                int Item_ID = itemU.IDu;
                string Item_Short = itemU.Fullname;
                string Item_Long1 = itemU.AdresUr;
                string Item_Long2 = itemU.Email;
              
                Page1_Set.TB_Short.Text = Item_Short;
                Page1_Set.TB_Short_Second.Text = Item_Long1;
                Page1_Set.TB_Long_Second.Text = Item_Long2;
                Page1_Set.Red_Int = Item_ID;
            }

            #endregion

            #region Edit Fizics in Project
            // Branch for a person's assignment within a project. The person and the position are
            // restored by combo-box selection, and the two dates are restored from strings.
            if (sen_parent.Name == "CMenuLV_Fizics_Projects")
            {
                GALLERIO.Classes.Fizics_UricsProject itemUF = (GALLERIO.Classes.Fizics_UricsProject)LV_Fizics_Projects.SelectedItem;
                if (itemUF == null) { return; }

                My.page1_.Page1_UricsFizics(Page1_Set);
                OkNavig.ResizeMode = ResizeMode.NoResize;

                obj_num = 8;
                // Переносим в окно редактирования

                int ID_UF = itemUF.IDfu;
                int ID_F = itemUF.IDf;
                int ID_D = itemUF.IDd;
                DateTime DF, DT;
                // A combo item matches when its Name is "ID_" followed by the ID. For example,
                // ID_F = 42 selects the item named "ID_42". The loop has no break, so if two items
                // carried the same name the last one would stay selected. If none matches, the
                // selection is left as the configurator set it.
                foreach (System.Windows.Controls.ComboBoxItem item in Page1_Set.CB_1.Items)
                {

                    string idcat = ID_F.ToString();
                    if (item.Name == "ID_" + idcat)
                    {
                        Page1_Set.CB_1.SelectedItem = item;
                    }
                }

                foreach (System.Windows.Controls.ComboBoxItem item in Page1_Set.CB_2.Items)
                {

                    string idcat = ID_D.ToString();
                    if (item.Name == "ID_" + idcat)
                    {
                        Page1_Set.CB_2.SelectedItem = item;
                    }
                }

                // TryParse is used here, so an empty or unparsable date string leaves the picker
                // untouched instead of throwing.
                if (DateTime.TryParse(itemUF.DateOTfu, out DF) == true)
                {
                    Page1_Set.DP_01.SelectedDate = DF;
                }

                if (DateTime.TryParse(itemUF.DateDOfu, out DT) == true)
                {
                    Page1_Set.DP_02.SelectedDate = DT;
                }

               // The record's file list is handed to the page, and its current size is shown as
               // "Count: n".
               Page1_Set.ListFiles = itemUF.Filesprikaz;

                Page1_Set.Red_Int = ID_UF;
                Page1_Set.TB_004.Text = "Count: " + itemUF.Filesprikaz.Count.ToString();
            }
            #endregion
            #region Edit Roly in Fizics
            // Role branch, with code 9. Only the name and ID are transferred.
            if (sen_parent.Name == "CMenuLV_Roly_All")
            {
                GALLERIO.Classes.Roly itemR = new Roly(0, "");
                itemR = (GALLERIO.Classes.Roly)LV_Roly_All.SelectedItem;
                if (itemR == null) { return; }

                My.page1_.Page1_Roly_All(Page1_Set);
                OkNavig.ResizeMode = ResizeMode.NoResize;

                obj_num = 9;
                // Переносим в окно редактирования

                int Item_ID = itemR.IDr;
                string Item_Short = itemR.Namer;

                Page1_Set.TB_Short.Text = Item_Short;


                Page1_Set.Red_Int = Item_ID;
            }
            #endregion
            #region Edit Urics in Project
            // Branch for a legal entity in a project. CB_1 is made read-only, so the entity stays
            // fixed while its role in CB_2 can be changed.
            if (sen_parent.Name == "CMenuLV_Urics_Projects")
            {
                GALLERIO.Classes.UricsProject itemUP = new Classes.UricsProject(0, 0, 0, "", "", "", 0, "");
                itemUP = (GALLERIO.Classes.UricsProject)LV_Urics_Projects.SelectedItem;
                if (itemUP == null) { return; }

                My.page1_.Page1_Urics_Projects(Page1_Set);
                OkNavig.ResizeMode = ResizeMode.NoResize;
                Page1_Set.CB_1.IsReadOnly = true;

                obj_num = 6;
                // Переносим в окно редактирования

                int ID_UP = itemUP.IDup;
                int ID_U = itemUP.IDu;
                // The entity is located by its IDu in CB_1 and the role by its IDr in CB_2, using
                // the same "ID_" naming rule as above.
                int ID_R = itemUP.IDr; foreach (System.Windows.Controls.ComboBoxItem item in Page1_Set.CB_1.Items)
                {

                    string idcat = ID_U.ToString();
                    if (item.Name == "ID_" + idcat)
                    {
                        Page1_Set.CB_1.SelectedItem = item;
                    }
                }
                foreach (System.Windows.Controls.ComboBoxItem item in Page1_Set.CB_2.Items)
                {

                    string idcat = ID_R.ToString();
                    if (item.Name == "ID_" + idcat)
                    {
                        Page1_Set.CB_2.SelectedItem = item;
                    }
                }
                // The project ID is read from the ID_Projects text box. Int32.Parse requires that
                // box to hold integer text, and it throws otherwise.
                Page1_Set.Proj_Int = Int32.Parse(ID_Projects.Text);
                Page1_Set.Red_Int = ID_UP;
                
            }
            #endregion
            #region EdIzm_All
            // Unit-of-measure branch, with code 10. Only the unit name and ID are passed on.
            if (sen_parent.Name == "CMenuLV_EdIzm_All")
            {
                GALLERIO.Classes.EdIzm itemE = new GALLERIO.Classes.EdIzm(0, null);
                itemE = (GALLERIO.Classes.EdIzm)LV_EdIzm_All.SelectedItem;
                if (itemE == null) { return; }

                My.page1_.Page1_EdIzm_All(Page1_Set);
                OkNavig.ResizeMode = ResizeMode.NoResize;

                obj_num = 10;
                // Переносим в окно редактирования
                int Item_ID = itemE.IDe;
                string Item_Short = itemE.Namee;

                Page1_Set.TB_Short.Text = Item_Short;
                Page1_Set.Red_Int = Item_ID;
            }
            #endregion
            #region Material_All
            // Material branch. The unit of measure is selected in CB_3 by the material's IDe.
            if (sen_parent.Name == "CMenuLV_Material_All")
            {
                GALLERIO.Classes.Material itemM = (GALLERIO.Classes.Material)LV_Material_All.SelectedItem;
                if (itemM == null) { return; }

                My.page1_.Page1_Material_All(Page1_Set);
                OkNavig.ResizeMode = ResizeMode.NoResize;

                obj_num = 11;
                // Переносим в окно редактирования
                int Item_ID = itemM.IDm;
                int ID_E = itemM.IDe;
                string Item_Short = itemM.Namem;

                Page1_Set.TB_Short.Text = Item_Short;
                Page1_Set.TB_Short_Second.Text = itemM.Type01m;
                foreach (System.Windows.Controls.ComboBoxItem item in Page1_Set.CB_3.Items)
                {
                    string idcat = ID_E.ToString();
                    if (item.Name == "ID_" + idcat)
                    {
                        Page1_Set.CB_3.SelectedItem = item;
                    }
                }
                // The remaining text fields take Type02m through Type10m in order (TB_001 to
                // TB_009), then GOSTm (TB_010) and TUm (TB_011).
                Page1_Set.TB_001.Text = itemM.Type02m;
                Page1_Set.TB_002.Text = itemM.Type03m;
                Page1_Set.TB_003.Text = itemM.Type04m;
                Page1_Set.TB_004.Text = itemM.Type05m;
                Page1_Set.TB_005.Text = itemM.Type06m;
                Page1_Set.TB_006.Text = itemM.Type07m;
                Page1_Set.TB_007.Text = itemM.Type08m;
                Page1_Set.TB_008.Text = itemM.Type09m;
                Page1_Set.TB_009.Text = itemM.Type10m;
                Page1_Set.TB_010.Text = itemM.GOSTm;
                Page1_Set.TB_011.Text = itemM.TUm;
                Page1_Set.Red_Int = Item_ID;
            }
            #endregion
            #region AVK
            // Branch for an AVK record, code 12. Besides the fields and combo boxes, it loads the
            // passports and certificates linked to this record into the page's DataSet.
            if (sen_parent.Name == "CMenuLV_AVK")
            {
                GALLERIO.Classes.AVK itemA = (GALLERIO.Classes.AVK)LV_AVK.SelectedItem;
                if (itemA == null) { return; }

                My.page1_.Page1_AVK(Page1_Set);
                OkNavig.ResizeMode = ResizeMode.NoResize;

                obj_num = 12;
                // Переносим в окно редактирования
                int Item_ID = itemA.IDavk;
                int ID_M = itemA.IDm;
                // The material ID is stored as the DataSet's name, so the page receives the linked
                // material ID through DS.
                Page1_Set.DS.DataSetName = ID_M.ToString();

                foreach (System.Windows.Controls.ComboBoxItem item in Page1_Set.CB_1.Items)
                {
                    string idcat = ID_M.ToString();
                    if (item.Name == "ID_" + idcat)
                    {
                        Page1_Set.CB_1.SelectedItem = item;
                    }
                }
                Page1_Set.TB_Short_Second.Text = itemA.Vavk.ToString();
                // The number, serial number, NN and commentary go into TB_005 to TB_008 as text.
                Page1_Set.TB_005.Text = itemA.Nomeravk.ToString();
                Page1_Set.TB_006.Text = itemA.Sernomavk.ToString();
                Page1_Set.TB_007.Text = itemA.NNavk.ToString();
                Page1_Set.TB_008.Text = itemA.Commentaryavk.ToString();

                int ID_Ed = itemA.IDedizm;
                foreach (System.Windows.Controls.ComboBoxItem item in Page1_Set.CB_3.Items)
                {
                    string idcat = ID_Ed.ToString();
                    if (item.Name == "ID_" + idcat)
                    {
                        Page1_Set.CB_3.SelectedItem = item;
                    }
                }
                foreach (System.Windows.Controls.ComboBoxItem item in Page1_Set.CB_4.Items)
                {
                    // CB_4 and CB_5 are matched by their displayed Content text, compared with the
                    // stored string, not by the "ID_" name rule.
                    if (item.Content.ToString() == itemA.Osmotravk)
                    {
                        Page1_Set.CB_4.SelectedItem = item;
                    }
                }
                foreach (System.Windows.Controls.ComboBoxItem item in Page1_Set.CB_5.Items)
                {
                    if (item.Content.ToString() == itemA.Svoystvaavk)
                    {
                        Page1_Set.CB_5.SelectedItem = item;
                    }
                }
                // CB_6 selects the linked working-documentation list by ID_ListRRD.
                foreach (System.Windows.Controls.ComboBoxItem item in Page1_Set.CB_6.Items)
                {
                    string idcat = itemA.ID_ListRRD.ToString();
                    if (item.Name == "ID_" + idcat)
                    {
                        Page1_Set.CB_6.SelectedItem = item;
                    }
                }
                // Unlike the TryParse path above, DateTime.Parse is given Dateavk directly, so
                // this branch expects the stored date string to be parseable.
                Page1_Set.DP_01.SelectedDate = DateTime.Parse(itemA.Dateavk);
                // The section ID is read from the ID_Razdels text box and must be integer text.
                Page1_Set.RRD_Int = Int32.Parse(ID_Razdels.Text);
                Page1_Set.Red_Int = Item_ID;

                // Связанные документы (паспорта и сертификаты)
                string sql = "SELECT ID, Type_Parent, ID_Parent, Type_Child, ID_Child FROM Soot_Docs WHERE Type_Parent = " + obj_num.ToString() + " AND ID_Parent = " + Item_ID.ToString();
                // Link rows are found by the parent's type code and ID. Here Type_Parent is
                // obj_num, which is 12 at this point. For example, an AVK with ID 5 queries
                // Type_Parent = 12 AND ID_Parent = 5.
                DataTable linksTable = RedBdAccess.Get.Get_Table(My.Perem.con, sql);
                int countPasp = 0;
                int countSert = 0;
                // Each link row is copied into the page's "Soot_Docs" table, with every value
                // converted to a string. Child documents are then fetched one link at a time.
                foreach (DataRow link in linksTable.Rows)
                {
                    // Child type "21" is counted as a passport and "23" as a certificate. These
                    // are the same numbers the Pasp and Sert branches below assign to obj_num. The
                    // counts are of link rows, whether or not the child record is then found.
                    if (link["Type_Child"].ToString() == "21") { countPasp++; }
                    if (link["Type_Child"].ToString() == "23") { countSert++; }

                    DataRow linkRow = Page1_Set.DS.Tables["Soot_Docs"].NewRow();
                    linkRow["ID"] = link["ID"].ToString();
                    linkRow["Type_Parent"] = link["Type_Parent"].ToString();
                    linkRow["ID_Parent"] = link["ID_Parent"].ToString();
                    linkRow["Type_Child"] = link["Type_Child"].ToString();
                    linkRow["ID_Child"] = link["ID_Child"].ToString();
                    Page1_Set.DS.Tables["Soot_Docs"].Rows.Add(linkRow);

                    // For a passport link, the Pasp row is fetched by ID_Child. The query normally
                    // yields at most one row, and no rows if the child no longer exists.
                    if (linkRow["Type_Child"].ToString() == "21")
                    {
                        sql = "SELECT ID, Name, Nomer, DateOT, TrigDateOT, DateDO, TrigDateDO, V, TrigV, Comment FROM Pasp WHERE ID = " + linkRow["ID_Child"].ToString();
                        DataTable paspTable = RedBdAccess.Get.Get_Table(My.Perem.con, sql);
                        foreach (DataRow pasp in paspTable.Rows)
                        {
                            DataRow paspRow = Page1_Set.DS.Tables["Pasp"].NewRow();
                            // The copied row's ID is the link's ID, not the passport's. So rows in
                            // the page's Pasp table are keyed by link: link 7 pointing to passport
                            // 15 produces a Pasp row with ID "7".
                            paspRow["ID"] = link["ID"].ToString();
                            paspRow["Name"] = pasp["Name"].ToString();
                            paspRow["Nomer"] = pasp["Nomer"].ToString();
                            paspRow["DateOT"] = pasp["DateOT"].ToString();
                            paspRow["TrigDateOT"] = pasp["TrigDateOT"].ToString();
                            paspRow["DateDO"] = pasp["DateDO"].ToString();
                            paspRow["TrigDateDO"] = pasp["TrigDateDO"].ToString();
                            paspRow["V"] = pasp["V"].ToString();
                            paspRow["TrigV"] = pasp["TrigV"].ToString();
                            paspRow["Comment"] = pasp["Comment"].ToString();
                            Page1_Set.DS.Tables["Pasp"].Rows.Add(paspRow);
                        }
                    }
                    // Certificates follow the same pattern as passports, but read from the Sert
                    // table into the page's "Sert" table, again keyed by the link ID.
                    if (linkRow["Type_Child"].ToString() == "23")
                    {
                        sql = "SELECT ID, Name, Nomer, DateOT, TrigDateOT, DateDO, TrigDateDO, V, TrigV, Comment FROM Sert WHERE ID = " + linkRow["ID_Child"].ToString();
                        DataTable sertTable = RedBdAccess.Get.Get_Table(My.Perem.con, sql);
                        foreach (DataRow sert in sertTable.Rows)
                        {
                            DataRow sertRow = Page1_Set.DS.Tables["Sert"].NewRow();
                            sertRow["ID"] = link["ID"].ToString();
                            sertRow["Name"] = sert["Name"].ToString();
                            sertRow["Nomer"] = sert["Nomer"].ToString();
                            sertRow["DateOT"] = sert["DateOT"].ToString();
                            sertRow["TrigDateOT"] = sert["TrigDateOT"].ToString();
                            sertRow["DateDO"] = sert["DateDO"].ToString();
                            sertRow["TrigDateDO"] = sert["TrigDateDO"].ToString();
                            sertRow["V"] = sert["V"].ToString();
                            sertRow["TrigV"] = sert["TrigV"].ToString();
                            sertRow["Comment"] = sert["Comment"].ToString();
                            Page1_Set.DS.Tables["Sert"].Rows.Add(sertRow);
                        }
                    }
                }
                // Shows the counted links, for example "Указано: 2 шт." when two passport links
                // exist.
                Page1_Set.TB_009.Text = "Указано: " + countPasp.ToString() + " шт.";
                Page1_Set.TB_010.Text = "Указано: " + countSert.ToString() + " шт.";
            }
            #endregion
            #region Edit Urics in Object
            // Branch for a legal entity in an object. Its configurator also receives this window.
            // CB_1 is locked and preselected by the entity's IDup.
            if (sen_parent.Name == "CMenuLV_Urics_Objects")
            {
                GALLERIO.Classes.UricsObjects itemUO = new GALLERIO.Classes.UricsObjects(0,0, 0,0, 0, "", "", "", 0, "");
                itemUO = (GALLERIO.Classes.UricsObjects)LV_Urics_Objects.SelectedItem;
                if (itemUO == null) { return; }

                My.page1_.Page1_Urics_Objects(Page1_Set, this);
                OkNavig.ResizeMode = ResizeMode.NoResize;
                Page1_Set.CB_1.IsReadOnly = true;

                obj_num = 13;
                // Переносим в окно редактирования

                int ID_UO = itemUO.IDuo;
                int ID_UP = itemUO.IDup;
                // IDr is read here but not used for any selection in this branch.
                int ID_R = itemUO.IDr; 
                foreach (System.Windows.Controls.ComboBoxItem item in Page1_Set.CB_1.Items)
                {

                    string idcat = ID_UP.ToString();
                    if (item.Name == "ID_" + idcat)
                    {
                        Page1_Set.CB_1.SelectedItem = item;
                    }
                }
              
                // The object ID comes from the ID_Objects text box and must be integer text.
                Page1_Set.Obj_Int = Int32.Parse(ID_Objects.Text);
                Page1_Set.Red_Int = ID_UO;
            }
            #endregion
            #region Edit UricsObjectsCategory in UricsObjects
            // Category branch. Red_Int gets the category's own ID and Obj_Int gets IDuo, the ID of
            // the entity-in-object record it belongs to.
            if (sen_parent.Name == "CMenuLV_UricsObjectsCategory")
            {
                GALLERIO.Classes.Category itemCO = new GALLERIO.Classes.Category();
                itemCO = (GALLERIO.Classes.Category)LV_ObjectsCategory_All.SelectedItem;
                if (itemCO == null) { return; }

                My.page1_.Page1_UricsObjectsCategory(Page1_Set);
                OkNavig.ResizeMode = ResizeMode.NoResize;

                obj_num = 14;
                // Переносим в окно редактирования
                int Item_ID = itemCO.IDuoc;           
                string Item_Short = itemCO.Nameuoc;             

                Page1_Set.TB_Short.Text = Item_Short;

                Page1_Set.Red_Int = Item_ID;
                Page1_Set.Obj_Int = itemCO.IDuo;

            }
            #endregion
            #region Edit FizicsObjectsCategory in FizicsObjects
            // Branch for a person's category within an object. The configurator receives the
            // selected entity-in-object and the full project entity collection bound to
            // LV_Urics_Projects.
            if (sen_parent.Name == "CMenuLV_Fizics_Objects")
            {
                GALLERIO.Classes.FizicsObjectsCategory itemFO = (GALLERIO.Classes.FizicsObjectsCategory)LV_Fizics_Objects.SelectedItem;
                // The entity selection is read before the null check on the category item, so it
                // may be null when passed to the configurator.
                GALLERIO.Classes.UricsObjects itemUO = (GALLERIO.Classes.UricsObjects)LV_Urics_Objects.SelectedItem;
                if (itemFO == null) { return; }

                // This cast requires LV_Urics_Projects.ItemsSource to be an ObservableCollection
                // of UricsProject (or null).
                My.page1_.Page1_FizicsObjects(Page1_Set,itemUO,(ObservableCollection<GALLERIO.Classes.UricsProject>)LV_Urics_Projects.ItemsSource);
                OkNavig.ResizeMode = ResizeMode.NoResize;

                obj_num = 15;
                // Переносим в окно редактирования
                int Item_ID = itemFO.IDfoc;
                // CB_1 is preselected by the person's assignment ID IDfu.
                foreach (System.Windows.Controls.ComboBoxItem item in Page1_Set.CB_1.Items)
                {

                    string idcat = itemFO.IDfu.ToString();
                    if (item.Name == "ID_" + idcat)
                    {
                        Page1_Set.CB_1.SelectedItem = item;
                    }
                }

                // Obj_Int gets the category ID IDuoc, while Red_Int gets the record's own IDfoc.
                Page1_Set.Obj_Int = itemFO.IDuoc;
                Page1_Set.Red_Int = Item_ID;

            }

            #endregion
            #endregion
            #region Страницы Нормативов
            #region Normativ_All
            // Normative-document branch, code 19. The code goes to TB_Short and the description to
            // TB_Long.
            if (sen_parent.Name == "CMenuLV_Normativ_All")
            {
                GALLERIO.Classes.Normativ itemF = new GALLERIO.Classes.Normativ();
                itemF = (GALLERIO.Classes.Normativ)LV_Normativ_All.SelectedItem;
                if (itemF == null) { return; }

                My.page1_.Page1_Normativ_All(Page1_Set);
                OkNavig.ResizeMode = ResizeMode.NoResize;

                obj_num = 19;
                // Переносим в окно редактирования
                int Item_ID = itemF.IDn;
                string Item_Short = itemF.Shifrn;
                string Item_Long = itemF.Opisanien;

                Page1_Set.TB_Short.Text = Item_Short;
                Page1_Set.TB_Long.Text = Item_Long;
                Page1_Set.Red_Int = Item_ID;
            }
            #endregion            
            #region Mat_ListRRD_All
            // Working-documentation list branch, code 20. Code, name, GIP, URL, date and number
            // are transferred, and RRD_Int is taken from ID_Razdels.
            if (sen_parent.Name == "CMenuLV_RRD_List")
            {
                GALLERIO.Classes.RRD_List itemF = (GALLERIO.Classes.RRD_List)LV_RRD_List.SelectedItem;
                if (itemF == null) { return; }

                My.page1_.Page1_RRD_List(Page1_Set);
                OkNavig.ResizeMode = ResizeMode.NoResize;

                obj_num = 20;
                // Переносим в окно редактирования
                string Shifr = itemF.Shifrl;
                string Name = itemF.Namel;
                string GIP = itemF.GIPl;
                string Url = itemF.Urll;
                string Numb = itemF.Numberl;
                // Datel goes through DateTime.Parse, so it must hold a parseable date.
                DateTime Datecon = DateTime.Parse(itemF.Datel);

                Page1_Set.TB_Short.Text = Shifr;
                Page1_Set.TB_Short_Second.Text = Name;
                Page1_Set.TB_Long_Second.Text = GIP;
                Page1_Set.TB_001.Text = Url;
                Page1_Set.DP_02.SelectedDate = Datecon;
                Page1_Set.TB_003.Text = Numb;

                Page1_Set.Red_Int = itemF.IDl;
                Page1_Set.RRD_Int = Int32.Parse(ID_Razdels.Text);
            }
            #endregion
            #region Pasp_All
            // Passport branch, code 21: name, number, two dates, volume, comment and attached
            // files.
            if (sen_parent.Name == "CMenuLV_Pasp_All")
            {
                GALLERIO.Classes.Pasp itemF = (GALLERIO.Classes.Pasp)LV_Pasp_All.SelectedItem;
                if (itemF == null) { return; }

                My.page1_.Page1_Pasp_All(Page1_Set);
                OkNavig.ResizeMode = ResizeMode.NoResize;

                obj_num = 21;
                // Переносим в окно редактирования
                Page1_Set.TB_Short.Text = itemF.Namepasp;
                Page1_Set.TB_Short_Second.Text = itemF.Nomerpasp;
                // A check box is cleared only when its trigger equals 0. For any other value it
                // keeps the state the configurator gave it.
                if (itemF.Trig_Datepasp == 0) { Page1_Set.CHB_01.IsChecked = false; }
                if (itemF.Trig_DateDopasp == 0) { Page1_Set.CHB_02.IsChecked = false; }
                if (itemF.Trig_Vpasp == 0) { Page1_Set.CHB_03.IsChecked = false; }

                // Both dates go through DateTime.Parse even when their check boxes are cleared.
                Page1_Set.DP_00.SelectedDate = DateTime.Parse(itemF.Datepasp);
                Page1_Set.DP_01.SelectedDate = DateTime.Parse(itemF.DateDopasp);
                Page1_Set.TB_002.Text = itemF.Vpasp.ToString();
                Page1_Set.TB_003.Text = itemF.Commentpasp;

                Page1_Set.Red_Int = itemF.IDpasp;
                Page1_Set.ListFiles = itemF.Filespasp;
                Page1_Set.TB_004.Text = "Count: " + itemF.Filespasp.Count.ToString();
            }
            
            #endregion
            #region Sert_All
            // Certificate branch, code 23. It mirrors the passport branch field for field, using
            // the Sert properties.
            if (sen_parent.Name == "CMenuLV_Sert_All")
            {
                GALLERIO.Classes.Sert itemF = (GALLERIO.Classes.Sert)LV_Sert_All.SelectedItem;
                if (itemF == null) { return; }

                My.page1_.Page1_Sert_All(Page1_Set);
                OkNavig.ResizeMode = ResizeMode.NoResize;

                obj_num = 23;
                // Переносим в окно редактирования
                Page1_Set.TB_Short.Text = itemF.Namesert;
                Page1_Set.TB_Short_Second.Text = itemF.Nomersert;
                if (itemF.Trig_Datesert == 0) { Page1_Set.CHB_01.IsChecked = false; }
                if (itemF.Trig_DateDosert == 0) { Page1_Set.CHB_02.IsChecked = false; }
                if (itemF.Trig_Vsert == 0) { Page1_Set.CHB_03.IsChecked = false; }

                Page1_Set.DP_00.SelectedDate = DateTime.Parse(itemF.Datesert);
                Page1_Set.DP_01.SelectedDate = DateTime.Parse(itemF.DateDosert);
                Page1_Set.TB_002.Text = itemF.Vsert.ToString();
                Page1_Set.TB_003.Text = itemF.Commentsert;

                Page1_Set.Red_Int = itemF.IDsert;
                Page1_Set.ListFiles = itemF.Filessert;
                Page1_Set.TB_004.Text = "Count: " + itemF.Filessert.Count.ToString();
            }
            #endregion

            #region OGR_Select
            // Work-selection branch, code 25. Here the code is set before the null check, unlike
            // the other branches.
            if (sen_parent.Name == "CMenuLV_OGR_Select")
            {
                obj_num = 25;
                GALLERIO.Classes.OGR_SELECT itemF = (GALLERIO.Classes.OGR_SELECT)LV_OGR_Select.SelectedItem;
                if (itemF == null) { return; }
                My.page1_.Page1_Rabota(Page1_Set);
                // Raznoe is taken from the item currently selected in LV_OGR_RRD, not from the
                // clicked list.
                GALLERIO.Classes.OGR itemOGR = (GALLERIO.Classes.OGR)LV_OGR_RRD.SelectedItem;
                Page1_Set.Raznoe = itemOGR.OGR_SELECTogr;
                OkNavig.ResizeMode = ResizeMode.NoResize;
                // Переносим в окно редактирования
                Page1_Set.TB_Long.Text = itemF.Rabotazogr;

                Page1_Set.Red_Int = itemF.IDzogr;
            }
            #endregion
            #region OGR_IspMat
            // Material usage is edited in place, without opening a window. The row's ID goes into
            // My.Perem.IspMat_ID, the material is selected in the main window's combo box, the
            // quantity goes into the text box, and the button is switched to "Записать".
            if (sen_parent.Name == "CMenuLV_OGR_Select_IspMat")
            {
                GALLERIO.Classes.IspMat itemF = (GALLERIO.Classes.IspMat)LV_OGR_Select_IspMat.SelectedItem;
                if (itemF == null) { return; }
                // Сразу переносим в переменную ID выбранного элемента массива!!!
                My.Perem.IspMat_ID = itemF.IDispmat;

                // Устанавливаем курсор в ComboBox
                foreach (System.Windows.Controls.ComboBoxItem item in CMB_Mat_OGR.Items)
                {
                    // This loop stops at the first item named "ID_" followed by ID_AVKispmat. If
                    // none matches, CMB_Mat_OGR keeps its current selection.
                    string idcat = (itemF.ID_AVKispmat).ToString();
                    if (item.Name == "ID_" + idcat)
                    {
                        CMB_Mat_OGR.SelectedItem = item;
                        break;
                    }
                }

                TB_Mat_OGR.Text = itemF.Vispmat.ToString();
                BT_Mat_OGR.Content = "Записать";
                // Returning here skips the shared tail below, so the NavigationWindow created at
                // the top is never shown.
                return;
            }
            #endregion
            #region OGR_IspNorm
            // Norm usage is edited in place: the row ID goes to My.Perem.IspNorm_ID, and
            // Vibrat_Isp selects the norm and relabels the button.
            if (sen_parent.Name == "CMenuLV_OGR_Select_IspNorm")
            {
                GALLERIO.Classes.IspNorm itemF = (GALLERIO.Classes.IspNorm)LV_OGR_Select_IspNorm.SelectedItem;
                if (itemF == null) { return; }
                My.Perem.IspNorm_ID = itemF.IDispnorm;
                Vibrat_Isp(CMB_Norm_OGR, itemF.ID_Normispnorm, BT_Norm_OGR);
                return;
            }
            #endregion
            #region OGR_IspSogl
            // Approval usage is edited in place: the row ID goes to My.Perem.IspSogl_ID, and
            // Vibrat_Isp handles the combo box and button.
            if (sen_parent.Name == "CMenuLV_OGR_Select_IspSogl")
            {
                GALLERIO.Classes.IspSogl itemF = (GALLERIO.Classes.IspSogl)LV_OGR_Select_IspSogl.SelectedItem;
                if (itemF == null) { return; }
                My.Perem.IspSogl_ID = itemF.IDispsogl;
                Vibrat_Isp(CMB_Sogl_OGR, itemF.ID_Soglispsogl, BT_Sogl_OGR);
                return;
            }
            #endregion
            #region OGR_IspShem
            // Scheme usage is edited in place: the row ID goes to My.Perem.IspShem_ID, and
            // CMB_Shema_OGR is set by the scheme ID.
            if (sen_parent.Name == "CMenuLV_OGR_Select_IspShem")
            {
                GALLERIO.Classes.IspShema itemF = (GALLERIO.Classes.IspShema)LV_OGR_Select_IspShem.SelectedItem;
                if (itemF == null) { return; }
                My.Perem.IspShem_ID = itemF.IDispshema;
                Vibrat_Isp(CMB_Shema_OGR, itemF.ID_Shemaispshema, BT_Shema_OGR);
                return;
            }
            #endregion
            #region OGR_IspExpert
            // Expertise usage is edited in place: the row ID goes to My.Perem.IspExpert_ID, and
            // CMB_Expert_OGR is set by the expertise ID.
            if (sen_parent.Name == "CMenuLV_OGR_Select_IspExpert")
            {
                GALLERIO.Classes.IspExpert itemF = (GALLERIO.Classes.IspExpert)LV_OGR_Select_IspExpert.SelectedItem;
                if (itemF == null) { return; }
                My.Perem.IspExpert_ID = itemF.IDispexpert;
                Vibrat_Isp(CMB_Expert_OGR, itemF.ID_Expertispexpert, BT_Expert_OGR);
                return;
            }
            #endregion
            #region OGR_IspIspit
            // Test usage is edited in place: the row ID goes to My.Perem.IspIspit_ID, and
            // CMB_Ispit_OGR is set by the test ID.
            if (sen_parent.Name == "CMenuLV_OGR_Select_IspIspit")
            {
                GALLERIO.Classes.IspIspit itemF = (GALLERIO.Classes.IspIspit)LV_OGR_Select_IspIspit.SelectedItem;
                if (itemF == null) { return; }
                My.Perem.IspIspit_ID = itemF.IDispispit;
                Vibrat_Isp(CMB_Ispit_OGR, itemF.ID_Ispitispispit, BT_Ispit_OGR);
                return;
            }
            #endregion


            #region Страницa Схем
            #region Mat_ListRRD_All
            // Scheme branch, code 27. This window can be resized with a grip. Name, the Nashem
            // text and number go into three text fields.
            if (sen_parent.Name == "CMenuLV_RazdelShema")
            {
                obj_num = 27;
                GALLERIO.Classes.Shema itemF = (GALLERIO.Classes.Shema)LV_RazdelShema.SelectedItem;
                if (itemF == null) { return; }

                My.page1_.Page1_Shema(Page1_Set);
                OkNavig.ResizeMode = System.Windows.ResizeMode.CanResizeWithGrip;
                // Переносим в окно редактирования
                string Name = itemF.Nameshem;
                string NaAndDoc = itemF.Nashem;
                string Numb = itemF.Nomershem;

                Page1_Set.TB_Short.Text = Name;
                Page1_Set.TB_Short_Second.Text = NaAndDoc;
                Page1_Set.TB_Long_Second.Text = Numb;
                // The date is parsed only when its string is not empty. An empty string leaves the
                // picker as the configurator set it.
                if (itemF.Datashem != "") { Page1_Set.DP_01.SelectedDate = DateTime.Parse(itemF.Datashem);}

                Page1_Set.Red_Int = itemF.IDshem;
                Page1_Set.RRD_Int = Int32.Parse(ID_Razdels.Text);
                // Файлы
                Page1_Set.ListFiles = itemF.Filesshem;            
                // The page shows how many files the scheme currently has, for example "Count: 3".
                Page1_Set.TB_002.Text = "Count: " + itemF.Filesshem.Count.ToString();               

            }
            #endregion
            #region Mat_ListRRD_All
            // Approval branch, code 28. Only the name, number, optional date and files are
            // transferred, and TB_Short_Second is left untouched.
            if (sen_parent.Name == "CMenuLV_RazdelSoglasovanie")
            {
                obj_num = 28;
                GALLERIO.Classes.Soglasovanie itemF = (GALLERIO.Classes.Soglasovanie)LV_RazdelSoglasovanie.SelectedItem;
                if (itemF == null) { return; }

                My.page1_.Page1_Soglasovanie(Page1_Set);
                OkNavig.ResizeMode = System.Windows.ResizeMode.CanResizeWithGrip;
                // Переносим в окно редактирования
                string Name = itemF.Namesogl;
                string Numb = itemF.Nomersogl;

                Page1_Set.TB_Short.Text = Name;
                Page1_Set.TB_Long_Second.Text = Numb;
                // An empty date string is skipped; any other value must be parseable by
                // DateTime.Parse.
                if (itemF.Datasogl != "") { Page1_Set.DP_01.SelectedDate = DateTime.Parse(itemF.Datasogl); }

                Page1_Set.Red_Int = itemF.IDsogl;
                Page1_Set.RRD_Int = Int32.Parse(ID_Razdels.Text);
                // Файлы
                Page1_Set.ListFiles = itemF.Filessogl;
                Page1_Set.TB_002.Text = "Count: " + itemF.Filessogl.Count.ToString();

            }
            #endregion
            #region Mat_ListRRD_All
            // Expertise branch, code 29. It has the same layout as the approval branch, using the
            // Expertiza fields.
            if (sen_parent.Name == "CMenuLV_RazdelExpertiza")
            {
                obj_num = 29;
                GALLERIO.Classes.Expertiza itemF = (GALLERIO.Classes.Expertiza)LV_RazdelExpertiza.SelectedItem;
                if (itemF == null) { return; }

                My.page1_.Page1_Expertiza(Page1_Set);
                OkNavig.ResizeMode = System.Windows.ResizeMode.CanResizeWithGrip;
                // Переносим в окно редактирования
                string Name = itemF.Nameexpert;
                string Numb = itemF.Nomerexpert;

                Page1_Set.TB_Short.Text = Name;
                Page1_Set.TB_Long_Second.Text = Numb;
                if (itemF.Dataexpert != "") { Page1_Set.DP_01.SelectedDate = DateTime.Parse(itemF.Dataexpert); }

                Page1_Set.Red_Int = itemF.IDexpert;
                Page1_Set.RRD_Int = Int32.Parse(ID_Razdels.Text);
                // Файлы
                Page1_Set.ListFiles = itemF.Filesexpert;
                Page1_Set.TB_002.Text = "Count: " + itemF.Filesexpert.Count.ToString();

            }
            #endregion
            #region Mat_ListRRD_All
            // Test branch, code 30. It has the same layout again; its file list is Fileispitanie.
            if (sen_parent.Name == "CMenuLV_RazdelIspitanie")
            {
                obj_num = 30;
                GALLERIO.Classes.Ispitanie itemF = (GALLERIO.Classes.Ispitanie)LV_RazdelIspitanie.SelectedItem;
                if (itemF == null) { return; }

                My.page1_.Page1_Ispitanie(Page1_Set);
                OkNavig.ResizeMode = System.Windows.ResizeMode.CanResizeWithGrip;
                // Переносим в окно редактирования
                string Name = itemF.Nameispitanie;
                string Numb = itemF.Nomerispitanie;

                Page1_Set.TB_Short.Text = Name;
                Page1_Set.TB_Long_Second.Text = Numb;
                if (itemF.Dataispitanie != "") { Page1_Set.DP_01.SelectedDate = DateTime.Parse(itemF.Dataispitanie); }

                Page1_Set.Red_Int = itemF.IDispitanie;
                Page1_Set.RRD_Int = Int32.Parse(ID_Razdels.Text);
                // Файлы
                Page1_Set.ListFiles = itemF.Fileispitanie;
                Page1_Set.TB_002.Text = "Count: " + itemF.Fileispitanie.Count.ToString();

            }

            #endregion
            #endregion


            // Tells the page which record kind it is editing, using the code chosen by the
            // matching branch.
            Page1_Set.Type_Int = obj_num;
            Page1_Set.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            Page1_Set.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;

            // Owning the window by the main window keeps it above that window and ties its
            // lifetime to it.
            OkNavig.Owner = this;
            // The window takes its size from the configured page, so each record kind gets a
            // window that fits its own controls.
            OkNavig.SizeToContent = SizeToContent.WidthAndHeight;

            // The window's position is chosen from the record kind code.
            LocationWin(OkNavig, obj_num);

            // Show, not ShowDialog: the editor is modeless, and this handler returns immediately.
            OkNavig.Show();
            // Win_Deactivated runs each time the editor loses activation. It is attached after
            // Show, so it only fires from then on.
            OkNavig.Deactivated += new EventHandler(Win_Deactivated);
        }
        #endregion
        #endregion

        /// <summary>
        /// Правка строки работы: выбирает в ComboBox элемент "ID_" + id и ставит кнопке "Записать".
        /// </summary>
        private void Vibrat_Isp(System.Windows.Controls.ComboBox cmb, int id, System.Windows.Controls.Button bt)
        {
            // Selects the first item whose Name is "ID_" followed by the ID and stops there. For
            // example, id 8 selects the item named "ID_8". If no item matches, the current
            // selection is left unchanged.
            foreach (System.Windows.Controls.ComboBoxItem item in cmb.Items)
            {
                if (item.Name == "ID_" + id.ToString())
                {
                    cmb.SelectedItem = item;
                    break;
                }
            }
            // The button label changes even when no item matched. This switches the button to
            // write mode for the row whose ID the caller has already stored in My.Perem.
            bt.Content = "Записать";
        }
    }
}
