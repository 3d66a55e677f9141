/*
 * Sets up the window's data grids and context menus. Each list method follows the same steps:
 * clear a ListView through ClearLV.Clear_LV, give it a new GridView whose columns bind to item
 * properties by name, then set ItemsSource to the result of one Get_* data call.
 * Zapoln_LV_Objects, Zapoln_LV_Razdels and Zapoln_LV_Urics_Projects take a parent ID and pass it
 * straight to their query. The menu methods append MenuItems to context menus that are fields of
 * this window. They do not clear them first, so each should run once per menu. A small set of
 * shared handlers (Mi_Click_ADD, Mi_Click_Delete, Mi_Click_Redactor, Mi_Click_Umolchanie,
 * Mi_Click_Vigruzka, ZapisatDannieRabota) serves every menu built here.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using System.Windows.Media.Animation;
using GALLERIO.Classes;
using System.Windows.Threading;
using System.Security;
using static GALLERIO.Functions.GET;
using GALLERIO.Functions;

namespace GALLERIO
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>

    public partial class MainWindow : Window
    {
        /// <summary>
        /// Lists every project in LV_Projects under ID, ShortName and LongName columns. Clearing,
        /// building the view and fetching all sit inside one try, so any failure ends in a message
        /// box instead of escaping to the caller.
        /// </summary>
        public void Zapoln_LV_Projects()
        {
            try
            {
                // The local alias keeps the body identical to the other list methods, so only this
                // target and the final data call change between them.
                ListView LV = LV_Projects;
                ClearLV.Clear_LV(LV);

                // A new GridView replaces LV.View on every call, so calling the method again
                // rebuilds the three columns instead of appending three more to the old view.
                GridView gridView = new GridView();
                LV.View = gridView;

                // DisplayMemberBinding looks up its path on each row item at runtime. A path the
                // item type lacks gives an empty cell and a binding trace message, not an
                // exception, so the catch below never reports a misspelled property name.
                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "ID",

                    DisplayMemberBinding = new Binding("ID")
                });
                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "ShortName",

                    DisplayMemberBinding = new Binding("ShortName")
                });
                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "LongName",

                    DisplayMemberBinding = new Binding("LongName")
                });
                
                // If Get_All_Proj throws, this assignment is skipped. The view then has its new
                // columns, but ItemsSource stays as Clear_LV left it.
                LV.ItemsSource = Get_Project.Get_All_Proj();

            }
            catch (Exception ex)
            {
                // Only ex.Message reaches the user; the exception type, stack trace and any inner
                // exception are dropped.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Same column layout as the project list, but the rows are the objects of one project.
        /// ID_Project is not checked here, so 0 or an unknown ID goes to Get_Proj_Obj as is.
        /// </summary>
        public void Zapoln_LV_Objects(int ID_Project)
        {
            try
            {
                ListView LV = LV_Objects;
                ClearLV.Clear_LV(LV);

                GridView gridView = new GridView();
                LV.View = gridView;

                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "ID",

                    DisplayMemberBinding = new Binding("ID")
                });
                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "ShortName",

                    DisplayMemberBinding = new Binding("ShortName")
                });
                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "LongName",

                    DisplayMemberBinding = new Binding("LongName")
                });

                // Each call replaces the rows with the result for the given project ID, so the
                // list shows only the most recently requested project.
                LV.ItemsSource = Get_Object.Get_Proj_Obj(ID_Project);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Third level of the same pattern: fills LV_Razdels with the sections Get_Obj_Razdel
        /// returns for ID_Object, using the same ID, ShortName and LongName columns as the two
        /// lists above.
        /// </summary>
        public void Zapoln_LV_Razdels(int ID_Object)
        {
            try
            {
                ListView LV = LV_Razdels;
                ClearLV.Clear_LV(LV);

                GridView gridView = new GridView();
                LV.View = gridView;

                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "ID",

                    DisplayMemberBinding = new Binding("ID")
                });
                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "ShortName",

                    DisplayMemberBinding = new Binding("ShortName")
                });
                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "LongName",

                    DisplayMemberBinding = new Binding("LongName")
                });

                // The items must expose ID, ShortName and LongName for the columns above to show
                // anything; WPF throws if ItemsSource is set while Items holds directly added
                // entries, and that would land in the catch below.
                LV.ItemsSource = Get_Razdel.Get_Obj_Razdel(ID_Object);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
            
        }

        //IV.Заполнение Усл.Обозначений  ВСЕ---------------------------
        private void Zapoln_CMenuLV_Normativ_All()
        {
            // Adds three items, headed Add, Delete and Edit, to CMenuLV_Normativ_All, in that
            // order. The first MenuItem is replaced before use, so the menu gets exactly the three
            // created below. Items.Add appends, so a second call would show each entry twice.
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Добавить";
            itm.Click += new RoutedEventHandler(Mi_Click_ADD);
            CMenuLV_Normativ_All.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Удалить";
            itm.Click += new RoutedEventHandler(Mi_Click_Delete);
            CMenuLV_Normativ_All.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Изменить";
            itm.Click += new RoutedEventHandler(Mi_Click_Redactor);
            CMenuLV_Normativ_All.Items.Add(itm);

        }
        /// <summary>
        /// Lists all rows from Get_All_Fizic in six columns. The header text and the bound path
        /// differ: every path carries an f suffix, and the path alone decides which value appears.
        /// </summary>
        public void Zapoln_LV_Fizics_All()
        {
            try
            {
                ListView LV = LV_Fizics_All;
                ClearLV.Clear_LV(LV);

                GridView gridView = new GridView();
                LV.View = gridView;

                // The header reads ID but the value comes from IDf; the rows must expose IDf,
                // Surnamef, Namef, Fathernamef, INNf and NRSf for all six columns to fill.
                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "ID",

                    DisplayMemberBinding = new Binding("IDf")
                });
                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "Surname",

                    DisplayMemberBinding = new Binding("Surnamef")
                });
                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "Name",

                    DisplayMemberBinding = new Binding("Namef")
                });
                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "Fathername",

                    DisplayMemberBinding = new Binding("Fathernamef")
                });
                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "INN",

                    DisplayMemberBinding = new Binding("INNf")
                });
                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "NRS",

                    DisplayMemberBinding = new Binding("NRSf")
                });

                // An empty result shows the header row with no entries; an exception from
                // Get_All_Fizic skips this assignment and is reported below.
                LV.ItemsSource = Get_Fizic.Get_All_Fizic();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Company list. The property names here (IDu, Fullname, AdresUr, Email) must match those on
        /// the items Get_All_Uric returns.
        /// </summary>
        public void Zapoln_LV_Urics_All()
        {
            try
            {
                // Builds LV_Urics_All the same way as the other lists, with four columns, and
                // fills it from Get_All_Uric.
                ListView LV = LV_Urics_All;
                ClearLV.Clear_LV(LV);

                GridView gridView = new GridView();
                LV.View = gridView;

                // Only this column's header differs from its path (ID shown, IDu bound); the other
                // three headers match their property names.
                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "ID",

                    DisplayMemberBinding = new Binding("IDu")
                });
                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "Fullname",

                    DisplayMemberBinding = new Binding("Fullname")
                });
                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "AdresUr",

                    DisplayMemberBinding = new Binding("AdresUr")
                });
                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "Email",

                    DisplayMemberBinding = new Binding("Email")
                });

                // Rows are bound as returned; no sorting or filtering happens here, so the order
                // comes from Get_All_Uric.
                LV.ItemsSource = Get_Urics.Get_All_Uric();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //V.Заполнение Пасп.Данных  ВСЕ---------------------------
        private void Zapoln_CMenuLV_Pasp_All()
        {
            // Same three items in the same order (Add, Delete, Edit) and the same handlers as the
            // Normativ menu, here for CMenuLV_Pasp_All.
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Добавить";
            itm.Click += new RoutedEventHandler(Mi_Click_ADD);
            CMenuLV_Pasp_All.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Удалить";
            itm.Click += new RoutedEventHandler(Mi_Click_Delete);
            CMenuLV_Pasp_All.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Изменить";
            itm.Click += new RoutedEventHandler(Mi_Click_Redactor);
            CMenuLV_Pasp_All.Items.Add(itm);
        }
        //VI.Заполнение Серт Ответственного  ВСЕ---------------------------
        private void Zapoln_CMenuLV_Sert_All()
        {
            // CMenuLV_Sert_All gets the same Add, Delete, Edit set; the shared handlers serve this
            // menu as well.
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Добавить";
            itm.Click += new RoutedEventHandler(Mi_Click_ADD);
            CMenuLV_Sert_All.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Удалить";
            itm.Click += new RoutedEventHandler(Mi_Click_Delete);
            CMenuLV_Sert_All.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Изменить";
            itm.Click += new RoutedEventHandler(Mi_Click_Redactor);
            CMenuLV_Sert_All.Items.Add(itm);
        }


        //VII.Заполнение Заявление на регистрцию  ВСЕ---------------------------
        private void Zapoln_CMenuLV_RRD_List()
        {
            // Third copy of the Add, Delete, Edit pattern, attached to CMenuLV_RRD_List.
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Добавить";
            itm.Click += new RoutedEventHandler(Mi_Click_ADD);
            CMenuLV_RRD_List.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Удалить";
            itm.Click += new RoutedEventHandler(Mi_Click_Delete);
            CMenuLV_RRD_List.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Изменить";
            itm.Click += new RoutedEventHandler(Mi_Click_Redactor);
            CMenuLV_RRD_List.Items.Add(itm);
        }
        /// <summary>
        /// Only two items, with Delete listed before Add: the order of the Items.Add calls is the
        /// order on screen, and this menu has no Edit item.
        /// </summary>
        private void Zapoln_CMenuLV_Fizics_RRD()
        {
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Удалить";
            itm.Click += new RoutedEventHandler(Mi_Click_Delete);
            CMenuLV_Fizics_RRD.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Добавить";
            itm.Click += new RoutedEventHandler(Mi_Click_ADD);
            CMenuLV_Fizics_RRD.Items.Add(itm);
        }
        /// <summary>
        /// Lists the companies tied to one project in eight columns. The rows from
        /// Get_All_Urics_Projects must expose IDup, IDu, ID_Project, Fullname, AdresUr, Email, IDr
        /// and Namer.
        /// </summary>
        public void Zapoln_LV_Urics_Projects(int ID_Project)
        {
            try
            {
                ListView LV = LV_Urics_Projects;
                ClearLV.Clear_LV(LV);

                GridView gridView = new GridView();
                LV.View = gridView;

                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "IDup",

                    DisplayMemberBinding = new Binding("IDup")
                });
                // The header shows IDU while the binding reads the IDu property; what appears in
                // the cell depends on the path only.
                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "IDU",

                    DisplayMemberBinding = new Binding("IDu")
                });
                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "ID_Project",

                    DisplayMemberBinding = new Binding("ID_Project")
                });
                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "Fullname",

                    DisplayMemberBinding = new Binding("Fullname")
                });
                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "AdresUr",

                    DisplayMemberBinding = new Binding("AdresUr")
                });
                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "Email",

                    DisplayMemberBinding = new Binding("Email")
                });
                // IDr and Namer come from the same row object as the company fields, so each row
                // already holds the joined values and no second lookup happens per row.
                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "IDr",

                    DisplayMemberBinding = new Binding("IDr")
                });
                gridView.Columns.Add(new GridViewColumn
                {
                    Header = "Namer",

                    DisplayMemberBinding = new Binding("Namer")
                });

                // ID_Project is passed through unchanged. Calling again with another ID rebuilds
                // the view and swaps the rows for that project's set.
                LV.ItemsSource = Get_Urics.Get_All_Urics_Projects(ID_Project);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Mirrors Zapoln_CMenuLV_Fizics_RRD: Delete first, then Add, with no Edit entry, for
        /// CMenuLV_Urics_RRD.
        /// </summary>
        private void Zapoln_CMenuLV_Urics_RRD()
        {
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Удалить";
            itm.Click += new RoutedEventHandler(Mi_Click_Delete);
            CMenuLV_Urics_RRD.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Добавить";
            itm.Click += new RoutedEventHandler(Mi_Click_ADD);
            CMenuLV_Urics_RRD.Items.Add(itm);
        }


        //VIII.Заполнение Раздела Схема  ВСЕ---------------------------
        private void Zapoln_CMenuLV_RazdelShema()
        {
            // Record-style menu with the order Add record, Edit record, Delete record. This
            // differs from the Add, Delete, Edit order of the earlier menus, though the handlers
            // are the same.
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Добавить запись";
            itm.Click += new RoutedEventHandler(Mi_Click_ADD);
            CMenuLV_RazdelShema.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Изменить запись";
            itm.Click += new RoutedEventHandler(Mi_Click_Redactor);
            CMenuLV_RazdelShema.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Удалить запись";
            itm.Click += new RoutedEventHandler(Mi_Click_Delete);
            CMenuLV_RazdelShema.Items.Add(itm);
            
        }
        //IX.Заполнение Раздела Согласование  ВСЕ---------------------------
        private void Zapoln_CMenuLV_RazdelSoglasovanie()
        {
            // Same three record items and order as the Shema menu, attached to
            // CMenuLV_RazdelSoglasovanie.
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Добавить запись";
            itm.Click += new RoutedEventHandler(Mi_Click_ADD);
            CMenuLV_RazdelSoglasovanie.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Изменить запись";
            itm.Click += new RoutedEventHandler(Mi_Click_Redactor);
            CMenuLV_RazdelSoglasovanie.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Удалить запись";
            itm.Click += new RoutedEventHandler(Mi_Click_Delete);
            CMenuLV_RazdelSoglasovanie.Items.Add(itm);
        }

        //X.Заполнение Раздела Экспертиза  ВСЕ---------------------------
        private void Zapoln_CMenuLV_RazdelExpertiza()
        {
            // CMenuLV_RazdelExpertiza gets the same Add record, Edit record, Delete record set.
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Добавить запись";
            itm.Click += new RoutedEventHandler(Mi_Click_ADD);
            CMenuLV_RazdelExpertiza.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Изменить запись";
            itm.Click += new RoutedEventHandler(Mi_Click_Redactor);
            CMenuLV_RazdelExpertiza.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Удалить запись";
            itm.Click += new RoutedEventHandler(Mi_Click_Delete);
            CMenuLV_RazdelExpertiza.Items.Add(itm);
        }
        //XI.Заполнение Раздела Испытания  TAB14---------------------------
        private void Zapoln_CMenuLV_RazdelIspitanie()
        {
            // Same record menu again, for CMenuLV_RazdelIspitanie.
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Добавить запись";
            itm.Click += new RoutedEventHandler(Mi_Click_ADD);
            CMenuLV_RazdelIspitanie.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Изменить запись";
            itm.Click += new RoutedEventHandler(Mi_Click_Redactor);
            CMenuLV_RazdelIspitanie.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Удалить запись";
            itm.Click += new RoutedEventHandler(Mi_Click_Delete);
            CMenuLV_RazdelIspitanie.Items.Add(itm);
        }

        //XIII.Заполнение Акта ВК  ВСЕ---------------------------
        private void Zapoln_CMenuLV_AVK_Shablon()
        {
            // Template menu. Its first item, headed Default, goes to Mi_Click_Umolchanie, a
            // handler used only by this menu and the matching OGR template menu; Delete and Add
            // follow.
            MenuItem itm = new MenuItem();
            itm.Header = "По умолчанию";
            itm.Click += new RoutedEventHandler(Mi_Click_Umolchanie);
            CMenuLV_AVK_Shablon.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Удалить";
            itm.Click += new RoutedEventHandler(Mi_Click_Delete);
            CMenuLV_AVK_Shablon.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Добавить";
            itm.Click += new RoutedEventHandler(Mi_Click_ADD);
            CMenuLV_AVK_Shablon.Items.Add(itm);
        }

        //XV.Заполнение Заявка на орг работы TAB17  ВСЕ---------------------------
        private void Zapoln_CMenuLV_OGR_RRD()
        {
            // Taking the menu into a local lets the following lines stay the same across the OGR
            // menu builders.
            ContextMenu cm = CMenuLV_OGR_RRD;
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Добавить запись";
            itm.Click += new RoutedEventHandler(Mi_Click_ADD);
            cm.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Выгрузка";
            // The export item is the only one wired to Mi_Click_Vigruzka; the other item reuses
            // the shared add handler.
            itm.Click += new RoutedEventHandler(Mi_Click_Vigruzka);
            cm.Items.Add(itm);
        }
        private void Zapoln_CMenuLV_OGR_Select()
        {
            // The menu receives items headed Add work, Edit work and Delete work, wired to the
            // shared add, edit and delete handlers.
            ContextMenu cm = CMenuLV_OGR_Select;
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Добавить работу";
            itm.Click += new RoutedEventHandler(Mi_Click_ADD);
            cm.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Изменить работу";
            itm.Click += new RoutedEventHandler(Mi_Click_Redactor);
            cm.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Исп Материалы";
            itm.Click += new RoutedEventHandler(Mi_Click_Redactor);
            itm = new MenuItem();
            itm.Header = "Удалить работу";
            itm.Click += new RoutedEventHandler(Mi_Click_Delete);
            cm.Items.Add(itm);
        }
        private void Zapoln_CMenuLV_OGR_Select_IspMat()
        {
            // Two-item menu, Edit then Delete. The same builder is repeated for each materials,
            // schemes, norms, approvals, expertise and tests sub-list; only the target ContextMenu
            // changes.
            ContextMenu cm = CMenuLV_OGR_Select_IspMat;
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Изменить";
            itm.Click += new RoutedEventHandler(Mi_Click_Redactor);
            cm.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Удалить";
            itm.Click += new RoutedEventHandler(Mi_Click_Delete);
            cm.Items.Add(itm);
        }
        private void Zapoln_CMenuLV_OGR_Select_IspShem()
        {
            // Same Edit and Delete pair, attached to CMenuLV_OGR_Select_IspShem.
            ContextMenu cm = CMenuLV_OGR_Select_IspShem;
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Изменить";
            itm.Click += new RoutedEventHandler(Mi_Click_Redactor);
            cm.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Удалить";
            itm.Click += new RoutedEventHandler(Mi_Click_Delete);
            cm.Items.Add(itm);
        }
        private void Zapoln_CMenuLV_OGR_Select_IspNorm()
        {
            // Same Edit and Delete pair for CMenuLV_OGR_Select_IspNorm.
            ContextMenu cm = CMenuLV_OGR_Select_IspNorm;
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Изменить";
            itm.Click += new RoutedEventHandler(Mi_Click_Redactor);
            cm.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Удалить";
            itm.Click += new RoutedEventHandler(Mi_Click_Delete);
            cm.Items.Add(itm);
        }
        private void Zapoln_CMenuLV_OGR_Select_IspSogl()
        {
            // Same Edit and Delete pair for CMenuLV_OGR_Select_IspSogl.
            ContextMenu cm = CMenuLV_OGR_Select_IspSogl;
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Изменить";
            itm.Click += new RoutedEventHandler(Mi_Click_Redactor);
            cm.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Удалить";
            itm.Click += new RoutedEventHandler(Mi_Click_Delete);
            cm.Items.Add(itm);
        }
        private void Zapoln_CMenuLV_OGR_Select_IspExpert()
        {
            // Same Edit and Delete pair for CMenuLV_OGR_Select_IspExpert.
            ContextMenu cm = CMenuLV_OGR_Select_IspExpert;
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Изменить";
            itm.Click += new RoutedEventHandler(Mi_Click_Redactor);
            cm.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Удалить";
            itm.Click += new RoutedEventHandler(Mi_Click_Delete);
            cm.Items.Add(itm);
        }
        private void Zapoln_CMenuLV_OGR_Select_IspIspit()
        {
            // Same Edit and Delete pair for CMenuLV_OGR_Select_IspIspit, the last of the six
            // sub-list menus.
            ContextMenu cm = CMenuLV_OGR_Select_IspIspit;
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Изменить";
            itm.Click += new RoutedEventHandler(Mi_Click_Redactor);
            cm.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Удалить";
            itm.Click += new RoutedEventHandler(Mi_Click_Delete);
            cm.Items.Add(itm);
        }

        private void Zapoln_CMenuSaveRabotaDate()
        {
            // Single Save item wired to ZapisatDannieRabota. All seven save menus below route to
            // this same handler.
            ContextMenu cm = CMenuSaveRabotaDate;
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Сохранить";
            itm.Click += new RoutedEventHandler(ZapisatDannieRabota);
            cm.Items.Add(itm);
        }
        private void Zapoln_CMenuSaveRabotaMat()
        {
            // The this. qualifier names the same window field as the unqualified form used
            // elsewhere; it does not change which menu is filled.
            ContextMenu cm = this.CMenuSaveRabotaMat;
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Сохранить";
            itm.Click += new RoutedEventHandler(ZapisatDannieRabota);
            cm.Items.Add(itm);
        }
        private void Zapoln_CMenuSaveRabotaShem()
        {
            // Save menu for the schemes part, again routed to ZapisatDannieRabota.
            ContextMenu cm = this.CMenuSaveRabotaShem;
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Сохранить";
            itm.Click += new RoutedEventHandler(ZapisatDannieRabota);
            cm.Items.Add(itm);
        }
        private void Zapoln_CMenuSaveRabotaNorm()
        {
            // Save menu for the norms part, same handler.
            ContextMenu cm = this.CMenuSaveRabotaNorm;
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Сохранить";
            itm.Click += new RoutedEventHandler(ZapisatDannieRabota);
            cm.Items.Add(itm);
        }
        private void Zapoln_CMenuSaveRabotaSogl()
        {
            // Save menu for the approvals part, same handler.
            ContextMenu cm = this.CMenuSaveRabotaSogl;
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Сохранить";
            itm.Click += new RoutedEventHandler(ZapisatDannieRabota);
            cm.Items.Add(itm);
        }
        private void Zapoln_CMenuSaveRabotaExpert()
        {
            // Save menu for the expertise part, same handler.
            ContextMenu cm= CMenuSaveRabotaExpert;
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Сохранить";
            itm.Click += new RoutedEventHandler(ZapisatDannieRabota);
            cm.Items.Add(itm);
        }
        private void Zapoln_CMenuSaveRabotaIspit()
        {
            // Save menu for the tests part, the last of the seven that share ZapisatDannieRabota.
            ContextMenu cm = CMenuSaveRabotaIspit;
            MenuItem itm = new MenuItem();
            itm = new MenuItem();
            itm.Header = "Сохранить";
            itm.Click += new RoutedEventHandler(ZapisatDannieRabota);
            cm.Items.Add(itm);
        }
        private void Zapoln_CMenuLV_OGR_Shablon()
        {
            // Same three items in the same order as Zapoln_CMenuLV_AVK_Shablon (Default, Delete,
            // Add), so both template menus run the same handler for the same position.
            ContextMenu cm = CMenuLV_OGR_Shablon;
            MenuItem itm = new MenuItem();
            itm.Header = "По умолчанию";
            itm.Click += new RoutedEventHandler(Mi_Click_Umolchanie);
            cm.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Удалить";
            itm.Click += new RoutedEventHandler(Mi_Click_Delete);
            cm.Items.Add(itm);
            itm = new MenuItem();
            itm.Header = "Добавить";
            itm.Click += new RoutedEventHandler(Mi_Click_ADD);
            cm.Items.Add(itm);
        }
    }
}
