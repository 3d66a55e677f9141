/*
 * Builds the main window over an Access database file named BD2.accdb in the current working
 * directory. The constructor stores one OleDbConnection in My.Perem.con, and the delete helper and
 * the admin form both use that shared object. On start it attaches a context menu of action items
 * to each list view and fills the lists that need no parent key. Editor windows report what
 * changed through the shared code My.Class1.is_new. When such a NavigationWindow deactivates,
 * Win_Deactivated closes it, saves its position, refills the one list that code names and resets
 * the code to 0.
 */
using System;
using System.Data.OleDb;
using Adminka;

using System.Windows;
using System.Windows.Navigation;
using System.IO;
using GALLERIO.Classes;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using PROZA_Export;

namespace GALLERIO
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Any exception during construction, including one thrown from OnStart, is shown in a
        /// message box and swallowed, so the window can still appear with empty or partly filled
        /// lists.
        /// </summary>
        public MainWindow()
        {
            try
            {
                InitializeComponent();
                // InitializeComponent must run first because OnStart uses the named controls. The
                // path comes from Directory.GetCurrentDirectory, not the executable's folder, so
                // with a working directory of C:\App the data source ends in C:\App\BD2.accdb.
                My.Perem.con = new OleDbConnection(My.Perem.con_string_start + Directory.GetCurrentDirectory() + "\\BD2.accdb");
                // The connection has to be assigned before OnStart, because the list fills it
                // triggers read through My.Perem.con.
                OnStart();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }


        //Перезаполнение ListVeiw при закрытии модального окна
        public void Win_Deactivated(object sender, EventArgs e)
        {
            try
            {
                // A code of 0 means nothing is pending, so ordinary focus changes leave the window
                // open and save no position.
                if (My.Class1.is_new == 0) { return; }
                // The cast expects a NavigationWindow. Any other sender throws, and the catch
                // below shows the error and resets the code to 0.
                NavigationWindow W1 = (NavigationWindow)sender;
                int Top_; int Left_;
                // Top and Left are doubles and the cast truncates them, so 120.7 is stored as 120.
                // Both are read before Close so the values come from the open window.
                Top_ = (int)W1.Top;
                Left_ = (int)W1.Left;
                W1.Close();

                // The position is saved before any refill, so it is kept even if a refill below
                // throws.
                SaveLocationWin(Left_, Top_, My.Class1.is_new);

                #region .... Context menu ....
                // Each code selects one list to reload: for example, 1 reloads projects, and 3
                // with ID_Objects holding "12" calls Zapoln_LV_Razdels(12). Every branch sets
                // is_new to 0, so all later comparisons fail and at most one list is refilled per
                // call.
                if (My.Class1.is_new == 1)
                {
                    Zapoln_LV_Projects();
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 2)
                {
                    // The refill key comes from the text of the ID_Projects box, so it must hold
                    // an integer. Otherwise int.Parse throws, and the outer catch shows the error
                    // and sets is_new back to 0.
                    Zapoln_LV_Objects(int.Parse(ID_Projects.Text));
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 3)
                {
                    // Codes 3 and 13 both read their key from ID_Objects. Codes 12, 16, 18, 20,
                    // 26–31 all read theirs from ID_Razdels.
                    Zapoln_LV_Razdels(int.Parse(ID_Objects.Text));
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 4)
                {
                    Zapoln_LV_Fizics_All();
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 5)
                {
                    Zapoln_LV_Urics_All();
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 6)
                {
                    Zapoln_LV_Urics_Projects(int.Parse(ID_Projects.Text));
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 7)
                {
                    Zapoln_LV_Dolgnost_All();
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 8)
                {
                    // Codes 8, 14, 15 and 17 read their keys from child selection boxes
                    // (ID_Urics_Projects, ID_Urics_Objects, ID_Urics_Objects_Category,
                    // ID_RRD_Category), so those boxes must already be filled when the editor
                    // closes.
                    Zapoln_LV_Fizics_UricsProjects(int.Parse(ID_Urics_Projects.Text));
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 9)
                {
                    Zapoln_LV_Roly_All();
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 10)
                {
                    Zapoln_LV_EdIzm_All();
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 11)
                {
                    Zapoln_LV_Material_All();
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 12)
                {
                    Zapoln_LV_AVK(int.Parse(ID_Razdels.Text));
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 13)
                {
                    Zapoln_LV_Urics_Objects(int.Parse(ID_Objects.Text));
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 14)
                {
                    Zapoln_LV_UricsObjectsCategory(int.Parse(ID_Urics_Objects.Text));
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 15)
                {
                    Zapoln_LV_Fizics_Objects(int.Parse(ID_Urics_Objects_Category.Text));
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 16)
                {
                    Zapoln_LV_Urics_RRD(int.Parse(ID_Razdels.Text));
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 17)
                {
                    Zapoln_LV_Fizics_RRD(int.Parse(ID_RRD_Category.Text));
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 18)
                {
                    Zapoln_LV_AVK_Shablon(int.Parse(ID_Razdels.Text));
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 19)
                {
                    Zapoln_LV_Normativ_All();
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 20)
                {
                    Zapoln_LV_RRD_List(int.Parse(ID_Razdels.Text));
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 21)
                {
                    Zapoln_LV_Pasp();
                    My.Class1.is_new = 0;
                }

                if (My.Class1.is_new == 23)
                {
                    Zapoln_LV_Sert();
                    My.Class1.is_new = 0;
                }

                if (My.Class1.is_new == 25)
                {
                    // Unlike the other branches, this key comes from the selected OGR row's
                    // OGR_SELECTogr, not from a text box. With no selection, ogr is null, the
                    // member access throws, and the catch resets the code.
                    OGR ogr = (OGR)LV_OGR_RRD.SelectedItem;
                    Zapoln_LV_OGR_Select(ogr.OGR_SELECTogr);
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 26)
                {
                    Zapoln_LV_OGR_RRD(int.Parse(ID_Razdels.Text));
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 27)
                {
                    Zapoln_LV_RazdelShema(int.Parse(ID_Razdels.Text));
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 28)
                {
                    Zapoln_LV_RazdelSoglasovanie(int.Parse(ID_Razdels.Text));
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 29)
                {
                    Zapoln_LV_RazdelExpertiza(int.Parse(ID_Razdels.Text));
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 30)
                {
                    Zapoln_LV_RazdelIspitanie(int.Parse(ID_Razdels.Text));
                    My.Class1.is_new = 0;
                }
                if (My.Class1.is_new == 31)
                {
                    Zapoln_LV_OGR_Shablon(int.Parse(ID_Razdels.Text));
                    My.Class1.is_new = 0;
                }

                #endregion
                // Setting Topmost to true and then false raises the main window above the closed
                // editor's neighbours without pinning it. It is pinned again only when
                // My.Class1.topmost is true.
                this.Topmost = true;
                this.Topmost = false;
                if (My.Class1.topmost == true) { this.Topmost = true; }
            }
            catch (Exception ex) { My.Class1.is_new = 0; MessageBox.Show(ex.Message); }
        }

        #region Запросики
        //.......................... Удаление .........................
        private void Udalenie(string where_, string TableName)
        {
            // The statement is built as "DELETE * FROM " + table + " " + where_ + ";", and no
            // WHERE keyword is added. A caller passing "WHERE ID = 5" for table Projects gets
            // "DELETE * FROM Projects WHERE ID = 5;", while an empty where_ leaves no condition,
            // so every row of the table is deleted.
            string sql;
            sql = @"DELETE * FROM " + TableName +  " "  + where_ + ";";
            // Runs on the shared connection created in the constructor.
            RedBdAccess.Get.Vipolnit(My.Perem.con, sql);
        }
        #endregion

        #region Запуск Админки
        private void Adminka_Start(object sender, RoutedEventArgs e)
        {
            // The admin form is made visible before zapusk hands it the shared connection, so it
            // receives the same connection object the main window uses.
            adminka_Form off_admin = new adminka_Form();
            off_admin.Visible = true;
            off_admin.zapusk(My.Perem.con);
        }
        #endregion

        #region Старт
        private void OnStart()
        {
            string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.Title = "GALLERIO v" + version;
            // Index 4 opens on the fifth tab of TabControl_Main.
            TabControl_Main.SelectedIndex = 4;

            // Each menu builder appends items with Items.Add, so OnStart must run once. A second
            // call would duplicate every menu entry.
            Zapoln_CMenuLV_Projects();
            Zapoln_CMenuLV_Objects();
            Zapoln_CMenuLV_Razdels();
            Zapoln_CMenuLV_Fizics_All();
            Zapoln_CMenuLV_Urics_All();
            Zapoln_CMenuLV_Dolgnost_All();
            Zapoln_CMenuLV_Fizics_Projects();
            Zapoln_CMenuLV_Roly_All();
            Zapoln_CMenuLV_EdIzm_All();
            Zapoln_CMenuLV_Material_All();
            Zapoln_CMenuLV_AVK();
            Zapoln_CMenuLV_Urics_Projects();
            Zapoln_CMenuLV_Urics_Objects();
            Zapoln_CMenuLV_UricsObjectsCategory();
            Zapoln_CMenuLV_Fizics_Objects();
            Zapoln_CMenuLV_Urics_RRD();
            Zapoln_CMenuLV_Fizics_RRD();
            Zapoln_CMenuLV_AVK_Shablon();
            Zapoln_CMenuLV_OGR_Shablon();
            Zapoln_CMenuLV_RRD_List();
            Zapoln_CMenuLV_Pasp_All();
            Zapoln_CMenuLV_Sert_All();
            Zapoln_CMenuLV_Normativ_All();
            Zapoln_CMenuLV_OGR_Select();
            Zapoln_CMenuLV_OGR_RRD();
            Zapoln_CMenuLV_OGR_Select_IspMat();
            Zapoln_CMenuLV_OGR_Select_IspShem();
            Zapoln_CMenuLV_OGR_Select_IspNorm();
            Zapoln_CMenuLV_OGR_Select_IspSogl();
            Zapoln_CMenuLV_OGR_Select_IspExpert();
            Zapoln_CMenuLV_OGR_Select_IspIspit();
            Zapoln_CMenuLV_RazdelShema();
            Zapoln_CMenuLV_RazdelSoglasovanie();
            Zapoln_CMenuLV_RazdelExpertiza();
            Zapoln_CMenuLV_RazdelIspitanie();
            Zapoln_CMenuSaveRabotaDate();
            Zapoln_CMenuSaveRabotaMat();
            Zapoln_CMenuSaveRabotaShem();
            Zapoln_CMenuSaveRabotaNorm();
            Zapoln_CMenuSaveRabotaSogl();
            Zapoln_CMenuSaveRabotaExpert();
            Zapoln_CMenuSaveRabotaIspit();

            // Only lists whose fill methods take no key are loaded here. Keyed lists such as
            // objects and sections are filled later with an ID taken from a text box or the
            // selected row.
            Zapoln_LV_Normativ_All();
            Zapoln_LV_Projects();
            Zapoln_LV_Fizics_All();
            Zapoln_LV_Urics_All();
            Zapoln_LV_Dolgnost_All();
            Zapoln_LV_Roly_All();
            Zapoln_LV_EdIzm_All();
            Zapoln_LV_Material_All();
            Zapoln_LV_Pasp();
            Zapoln_LV_Sert();
        }
        #endregion

        #region Заполнение контекстных меню
        /// <summary>
        /// Menus for projects, objects and sections are the only ones built here that start with
        /// Выбрать (select). Item order follows the Add calls: Выбрать, Удалить, Изменить,
        /// Добавить.
        /// </summary>
        private void Zapoln_CMenuLV_Projects()
        {
            // One MenuItem variable is reused; each new instance gets its own header and Click
            // handler before it is appended.
            MenuItem mi = new MenuItem();
            mi.Header = "Выбрать";
            // The same Mi_Click_Select, Mi_Click_Delete, Mi_Click_Redactor and Mi_Click_ADD
            // handlers are attached to every menu built in this region, so one handler per action
            // serves all lists.
            mi.Click += Mi_Click_Select;
            CMenuLV_Projects.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Удалить";
            mi.Click += Mi_Click_Delete;
            CMenuLV_Projects.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Изменить";
            mi.Click += Mi_Click_Redactor;
            CMenuLV_Projects.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Добавить";
            mi.Click += Mi_Click_ADD;
            CMenuLV_Projects.Items.Add(mi);
        }

        /// <summary>
        /// Same four items in the same order as the projects menu, attached to CMenuLV_Objects.
        /// </summary>
        private void Zapoln_CMenuLV_Objects()
        {
            MenuItem mi = new MenuItem();
            mi.Header = "Выбрать";
            mi.Click += Mi_Click_Select;
            CMenuLV_Objects.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Удалить";
            mi.Click += Mi_Click_Delete;
            CMenuLV_Objects.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Изменить";
            mi.Click += Mi_Click_Redactor;
            CMenuLV_Objects.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Добавить";
            mi.Click += Mi_Click_ADD;
            CMenuLV_Objects.Items.Add(mi);
        }

        /// <summary>
        /// Same four items, attached to CMenuLV_Razdels.
        /// </summary>
        private void Zapoln_CMenuLV_Razdels()
        {
            MenuItem mi = new MenuItem();
            mi.Header = "Выбрать";
            mi.Click += Mi_Click_Select;
            CMenuLV_Razdels.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Удалить";
            mi.Click += Mi_Click_Delete;
            CMenuLV_Razdels.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Изменить";
            mi.Click += Mi_Click_Redactor;
            CMenuLV_Razdels.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Добавить";
            mi.Click += Mi_Click_ADD;
            CMenuLV_Razdels.Items.Add(mi);
        }

        /// <summary>
        /// Reference lists from here on get only three items (Удалить, Изменить, Добавить) with no
        /// select entry.
        /// </summary>
        private void Zapoln_CMenuLV_Fizics_All()
        {
            MenuItem mi = new MenuItem();
            mi.Header = "Удалить";
            mi.Click += Mi_Click_Delete;
            CMenuLV_Fizics_All.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Изменить";
            mi.Click += Mi_Click_Redactor;
            CMenuLV_Fizics_All.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Добавить";
            mi.Click += Mi_Click_ADD;
            CMenuLV_Fizics_All.Items.Add(mi);
        }

        /// <summary>
        /// Three items, wired to the same shared handlers as the other reference lists.
        /// </summary>
        private void Zapoln_CMenuLV_Urics_All()
        {
            MenuItem mi = new MenuItem();
            mi.Header = "Удалить";
            mi.Click += Mi_Click_Delete;
            CMenuLV_Urics_All.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Изменить";
            mi.Click += Mi_Click_Redactor;
            CMenuLV_Urics_All.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Добавить";
            mi.Click += Mi_Click_ADD;
            CMenuLV_Urics_All.Items.Add(mi);
        }

        /// <summary>
        /// Three items for the Urics_Projects list, which is refilled with the ID_Projects key
        /// under code 6.
        /// </summary>
        private void Zapoln_CMenuLV_Urics_Projects()
        {
            MenuItem mi = new MenuItem();
            mi.Header = "Удалить";
            mi.Click += Mi_Click_Delete;
            CMenuLV_Urics_Projects.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Изменить";
            mi.Click += Mi_Click_Redactor;
            CMenuLV_Urics_Projects.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Добавить";
            mi.Click += Mi_Click_ADD;
            CMenuLV_Urics_Projects.Items.Add(mi);
        }

        /// <summary>
        /// Three items for the Dolgnost list, which code 7 reloads in full.
        /// </summary>
        private void Zapoln_CMenuLV_Dolgnost_All()
        {
            MenuItem mi = new MenuItem();
            mi.Header = "Удалить";
            mi.Click += Mi_Click_Delete;
            CMenuLV_Dolgnost_All.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Изменить";
            mi.Click += Mi_Click_Redactor;
            CMenuLV_Dolgnost_All.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Добавить";
            mi.Click += Mi_Click_ADD;
            CMenuLV_Dolgnost_All.Items.Add(mi);
        }

        /// <summary>
        /// Three items for the Fizics_Projects list.
        /// </summary>
        private void Zapoln_CMenuLV_Fizics_Projects()
        {
            MenuItem mi = new MenuItem();
            mi.Header = "Удалить";
            mi.Click += Mi_Click_Delete;
            CMenuLV_Fizics_Projects.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Изменить";
            mi.Click += Mi_Click_Redactor;
            CMenuLV_Fizics_Projects.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Добавить";
            mi.Click += Mi_Click_ADD;
            CMenuLV_Fizics_Projects.Items.Add(mi);
        }

        /// <summary>
        /// Three items for the Roly list, which code 9 reloads.
        /// </summary>
        private void Zapoln_CMenuLV_Roly_All()
        {
            MenuItem mi = new MenuItem();
            mi.Header = "Удалить";
            mi.Click += Mi_Click_Delete;
            CMenuLV_Roly_All.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Изменить";
            mi.Click += Mi_Click_Redactor;
            CMenuLV_Roly_All.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Добавить";
            mi.Click += Mi_Click_ADD;
            CMenuLV_Roly_All.Items.Add(mi);
        }

        /// <summary>
        /// Three items for the EdIzm list, which code 10 reloads.
        /// </summary>
        private void Zapoln_CMenuLV_EdIzm_All()
        {
            MenuItem mi = new MenuItem();
            mi.Header = "Удалить";
            mi.Click += Mi_Click_Delete;
            CMenuLV_EdIzm_All.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Изменить";
            mi.Click += Mi_Click_Redactor;
            CMenuLV_EdIzm_All.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Добавить";
            mi.Click += Mi_Click_ADD;
            CMenuLV_EdIzm_All.Items.Add(mi);
        }

        /// <summary>
        /// Three items for the Material list, which code 11 reloads.
        /// </summary>
        private void Zapoln_CMenuLV_Material_All()
        {
            MenuItem mi = new MenuItem();
            mi.Header = "Удалить";
            mi.Click += Mi_Click_Delete;
            CMenuLV_Material_All.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Изменить";
            mi.Click += Mi_Click_Redactor;
            CMenuLV_Material_All.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Добавить";
            mi.Click += Mi_Click_ADD;
            CMenuLV_Material_All.Items.Add(mi);
        }

        /// <summary>
        /// The AVK menu has four items and puts Выгрузка first, bound to Mi_Click_Vigruzka. No
        /// other menu built in this region has that item.
        /// </summary>
        private void Zapoln_CMenuLV_AVK()
        {
            MenuItem mi = new MenuItem();
            mi.Header = "Выгрузка";
            mi.Click += Mi_Click_Vigruzka;
            CMenuLV_AVK.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Удалить";
            mi.Click += Mi_Click_Delete;
            CMenuLV_AVK.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Изменить";
            mi.Click += Mi_Click_Redactor;
            CMenuLV_AVK.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Добавить";
            mi.Click += Mi_Click_ADD;
            CMenuLV_AVK.Items.Add(mi);
        }

        /// <summary>
        /// Three items for the Urics_Objects list, refilled by code 13 with the ID_Objects key.
        /// </summary>
        private void Zapoln_CMenuLV_Urics_Objects()
        {
            MenuItem mi = new MenuItem();
            mi.Header = "Удалить";
            mi.Click += Mi_Click_Delete;
            CMenuLV_Urics_Objects.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Изменить";
            mi.Click += Mi_Click_Redactor;
            CMenuLV_Urics_Objects.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Добавить";
            mi.Click += Mi_Click_ADD;
            CMenuLV_Urics_Objects.Items.Add(mi);
        }

        /// <summary>
        /// Three items for the UricsObjectsCategory list, refilled by code 14 with the
        /// ID_Urics_Objects key.
        /// </summary>
        private void Zapoln_CMenuLV_UricsObjectsCategory()
        {
            MenuItem mi = new MenuItem();
            mi.Header = "Удалить";
            mi.Click += Mi_Click_Delete;
            CMenuLV_UricsObjectsCategory.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Изменить";
            mi.Click += Mi_Click_Redactor;
            CMenuLV_UricsObjectsCategory.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Добавить";
            mi.Click += Mi_Click_ADD;
            CMenuLV_UricsObjectsCategory.Items.Add(mi);
        }

        /// <summary>
        /// Three items for the Fizics_Objects list, refilled by code 15 with the
        /// ID_Urics_Objects_Category key.
        /// </summary>
        private void Zapoln_CMenuLV_Fizics_Objects()
        {
            MenuItem mi = new MenuItem();
            mi.Header = "Удалить";
            mi.Click += Mi_Click_Delete;
            CMenuLV_Fizics_Objects.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Изменить";
            mi.Click += Mi_Click_Redactor;
            CMenuLV_Fizics_Objects.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "Добавить";
            mi.Click += Mi_Click_ADD;
            CMenuLV_Fizics_Objects.Items.Add(mi);
        }
        #endregion
    }
}
