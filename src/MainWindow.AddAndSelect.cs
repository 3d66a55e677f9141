/*
 * Handles two kinds of context-menu command in the main window: adding a record and choosing the
 * current project, object or section. Mi_Click_ADD reads the Name of the ContextMenu that owns the
 * clicked item and turns it into an integer code plus parent ids taken from the ID_* text boxes or
 * selected rows. It then has My.page1_ set up a new Page1 for that code, copies the ids onto the
 * page and shows it in a NavigationWindow owned by this window. Mi_Click_Select writes the chosen
 * row's ID into those same text boxes, so a parent must be chosen there before its child list can
 * be added to. FuncUdalenie builds a DELETE statement and runs it through Get.Vipolnit on
 * My.Perem.con.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using RedBdAccess;
using OperFiles;
using GALLERIO.Classes;

namespace GALLERIO
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Works in two passes: a chain of name checks picks TYPE_INT and the parent ids, then a
        /// second chain calls the matching My.page1_ setup method for that code. Codes 22 and 24
        /// are never produced.
        /// </summary>
        private void Mi_Click_ADD(object sender, System.Windows.RoutedEventArgs e)    //Открываем страницу добавление
        {
            // TYPE_INT stays 0 when no menu name matches. The four ids start at 0 and are passed
            // to the page unchanged by any code that does not set them.
            int TYPE_INT = 0;
            int ipr = 0; int iob = 0; int irz = 0; int icat = 0;

            // The casts need the sender to be a MenuItem whose direct Parent is a ContextMenu; any
            // other sender throws InvalidCastException.
            MenuItem mn = (MenuItem)sender;
            ContextMenu cm = (ContextMenu)mn.Parent;

            if (cm.Name == "CMenuLV_Projects")
            {
                TYPE_INT = 1; //добавление
            }
            if (cm.Name == "CMenuLV_Objects")
            {
                // "0" is the value Mi_Click_Select writes when nothing is selected. Only that
                // exact text stops the add. Any other non-numeric text makes int.Parse throw
                // FormatException.
                if (ID_Projects.Text == "0")
                {
                    return;
                }
                TYPE_INT = 2; //добавление
                // For example, after a project with ID 5 is selected, ID_Projects.Text is "5" and
                // ipr becomes 5.
                ipr = int.Parse(ID_Projects.Text);
            }
            if (cm.Name == "CMenuLV_Razdels")
            {
                if (ID_Objects.Text == "0")
                {
                    return;
                }
                TYPE_INT = 3; //добавление
                // Sections need both the project and the object id, but only the object id is
                // checked against "0".
                ipr = int.Parse(ID_Projects.Text);
                iob = int.Parse(ID_Objects.Text);
            }
            if (cm.Name == "CMenuLV_Fizics_All")
            {
                TYPE_INT = 4;
            }
            if (cm.Name == "CMenuLV_Urics_All")
            {
                TYPE_INT = 5;
            }
            if (cm.Name == "CMenuLV_Urics_Projects")
            {
                TYPE_INT = 6;
                // Code 6 has no "0" check, so the page can receive a project id of 0.
                ipr = int.Parse(ID_Projects.Text);
            }
            if (cm.Name == "CMenuLV_Dolgnost_All")
            {
                TYPE_INT = 7;
            }
            if (cm.Name == "CMenuLV_Fizics_Projects")
            {
                // This case checks for a selected row instead of a text box. The project id itself
                // is read later, in the code 8 branch.
                if (LV_Urics_Projects.SelectedItem == null)
                {
                    return;
                }
                TYPE_INT = 8;
            }
            if (cm.Name == "CMenuLV_Roly_All")
            {
                TYPE_INT = 9;
            }
            if (cm.Name == "CMenuLV_EdIzm_All")
            {
                TYPE_INT = 10;
            }
            if (cm.Name == "CMenuLV_Material_All")
            {
                TYPE_INT = 11;
            }
            if (cm.Name == "CMenuLV_AVK")
            {
                if (LV_Razdels.SelectedItem == null)
                {
                    return;
                }
                TYPE_INT = 12;
            }

            if (cm.Name == "CMenuLV_Urics_Objects")
            {
                if (ID_Objects.Text == "0")
                {
                    return;
                }
                TYPE_INT = 13;
                ipr = int.Parse(ID_Projects.Text);
                iob = int.Parse(ID_Objects.Text);
            }

            if (cm.Name == "CMenuLV_UricsObjectsCategory")
            {
                if (ID_Urics_Objects.Text == "0")
                {
                    return;
                }
                TYPE_INT = 14;
                // For code 14 the iob slot carries the value of ID_Urics_Objects, so the meaning
                // of the page's Obj_Int depends on the code.
                iob = int.Parse(ID_Urics_Objects.Text);
            }

            if (cm.Name == "CMenuLV_Fizics_Objects")
            {
                if (ID_Urics_Objects_Category.Text == "0")
                {
                    return;
                }
                TYPE_INT = 15;
                // Likewise, code 15 puts the value of ID_Urics_Objects_Category into iob.
                iob = int.Parse(ID_Urics_Objects_Category.Text);
            }

            if (cm.Name == "CMenuLV_Urics_RRD")
            {
                if (ID_Razdels.Text == "0")
                {
                    return;
                }
                TYPE_INT = 16;
                irz = int.Parse(ID_Razdels.Text);
            }

            if (cm.Name == "CMenuLV_Fizics_RRD")
            {
                if (ID_RRD_Category.Text == "0")
                {
                    return;
                }
                TYPE_INT = 17;
                // Code 17 hands over the category id through icat and leaves the other three ids
                // at 0.
                icat = int.Parse(ID_RRD_Category.Text);
            }

            if (cm.Name == "CMenuLV_AVK_Shablon")
            {
                TYPE_INT = 18;
                // Codes 18, 20 and 26 to 31 parse ID_Razdels without the "0" check, so irz can be
                // 0 for them.
                irz = int.Parse(ID_Razdels.Text);
            }

            if (cm.Name == "CMenuLV_Normativ_All")
            {
                TYPE_INT = 19;
            }

            if (cm.Name == "CMenuLV_RRD_List")
            {
                TYPE_INT = 20;
                irz = int.Parse(ID_Razdels.Text);
            }

            if (cm.Name == "CMenuLV_Pasp_All")
            {
                TYPE_INT = 21;
            }
            if (cm.Name == "CMenuLV_Sert_All")
            {
                // The numbering skips from 21 to 23. The second chain has a matching branch for
                // 23.
                TYPE_INT = 23;
            }
            if (cm.Name == "CMenuLV_OGR_Select")
            {
                if (LV_OGR_RRD.SelectedItem == null)
                {
                    return;
                }
                TYPE_INT = 25;
                // Code 25 requires a row in LV_OGR_RRD, but the id it passes through icat comes
                // from the ID_OGR text box.
                icat = int.Parse(ID_OGR.Text);
            }
            if (cm.Name == "CMenuLV_OGR_RRD")
            {
                TYPE_INT = 26;
                irz = int.Parse(ID_Razdels.Text);
            }

            if (cm.Name == "CMenuLV_RazdelShema")
            {
                TYPE_INT = 27;
                irz = int.Parse(ID_Razdels.Text);
            }
            if (cm.Name == "CMenuLV_RazdelSoglasovanie")
            {
                TYPE_INT = 28;
                irz = int.Parse(ID_Razdels.Text);
            }
            if (cm.Name == "CMenuLV_RazdelExpertiza")
            {
                TYPE_INT = 29;
                irz = int.Parse(ID_Razdels.Text);
            }
            if (cm.Name == "CMenuLV_RazdelIspitanie")
            {
                TYPE_INT = 30;
                irz = int.Parse(ID_Razdels.Text);
            }
            if (cm.Name == "CMenuLV_OGR_Shablon")
            {
                TYPE_INT = 31;
                irz = int.Parse(ID_Razdels.Text);
            }

            // A fresh window and page are built on every click. pg.MW gives the page a reference
            // back to this window.
            NavigationWindow win = new NavigationWindow();
            Page1 pg = new Page1();
            pg.MW = this;
            pg.Type_Int = TYPE_INT;
            if (TYPE_INT == 1)
            {
                My.page1_.Page1_Projects(pg);
                // Codes 1 to 3 open a fixed-size window. Every other code lets the user resize it
                // with a grip.
                win.ResizeMode = ResizeMode.NoResize;
            }
            if (TYPE_INT == 2)
            {
                My.page1_.Page1_Objects(pg);
                win.ResizeMode = ResizeMode.NoResize;
            }
            if (TYPE_INT == 3)
            {
                My.page1_.Page1_Razdels(pg);
                win.ResizeMode = ResizeMode.NoResize;
            }
            if (TYPE_INT == 4)
            {
                My.page1_.Page1_Fizics_All(pg);
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }
            if (TYPE_INT == 5)
            {
                My.page1_.Page1_Urics_All(pg);
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }
            if (TYPE_INT == 6)
            {
                My.page1_.Page1_Urics_Projects(pg);
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }
            if (TYPE_INT == 7)
            {
                My.page1_.Page1_Dolgnost_All(pg);
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }
            if (TYPE_INT == 8)
            {
                My.page1_.Page1_UricsFizics(pg);
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
                // For code 8 the project id comes from the selected row of LV_Urics_Projects, not
                // from ID_Projects, and this overrides the ipr from the first chain. With no row
                // selected the first chain has already returned.
                UricsProject up = (UricsProject)LV_Urics_Projects.SelectedItem;
                ipr = up.IDup;
                // Codes 8, 21, 23 and 27 to 30 each start the page with a new empty ListFiles
                // list.
                pg.ListFiles = new List<OperFiles.Window1.FilesAll>();
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }
            if (TYPE_INT == 9)
            {
                My.page1_.Page1_Roly_All(pg);
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }
            if (TYPE_INT == 10)
            {
                My.page1_.Page1_EdIzm_All(pg);
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }
            if (TYPE_INT == 11)
            {
                My.page1_.Page1_Material_All(pg);
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }
            if (TYPE_INT == 12)
            {
                My.page1_.Page1_AVK(pg);
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
                // Code 12 takes the section id from the selected row of LV_Razdels rather than
                // from ID_Razdels. With no row selected the first chain has already returned.
                Razdel razda = (Razdel)LV_Razdels.SelectedItem;
                irz = razda.ID;
            }
            if (TYPE_INT == 13)
            {
                // Codes 13, 16 and 17 also pass this window itself to their setup method.
                My.page1_.Page1_Urics_Objects(pg, this);
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }
            if (TYPE_INT == 14)
            {
                My.page1_.Page1_UricsObjectsCategory(pg);
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }
            if (TYPE_INT == 15)
            {
                // Code 15 passes the currently selected LV_Urics_Objects item and the ItemsSource
                // of LV_Urics_Projects. ItemsSource must be an ObservableCollection<UricsProject>,
                // or null, for the cast to succeed.
                My.page1_.Page1_FizicsObjects(pg, 
                    (UricsObjects)LV_Urics_Objects.SelectedItem,
                    (System.Collections.ObjectModel.ObservableCollection<UricsProject>)LV_Urics_Projects.ItemsSource
                    );
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }
            if (TYPE_INT == 16)
            {
                My.page1_.Page1_Urics_RRD(pg, this);
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }
            if (TYPE_INT == 17)
            {
                My.page1_.Page1_FizicsRRD(pg, this);
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }
            if (TYPE_INT == 18)
            {
                // Codes 18 and 31 share Page1_Shablon. The page can still tell them apart through
                // Type_Int, which was set before this call.
                My.page1_.Page1_Shablon(pg);
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }
            if (TYPE_INT == 19)
            {
                My.page1_.Page1_Normativ_All(pg);
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }
            if (TYPE_INT == 20)
            {
                My.page1_.Page1_RRD_List(pg);
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }
            if (TYPE_INT == 21)
            {
                My.page1_.Page1_Pasp_All(pg);
                pg.ListFiles = new List<OperFiles.Window1.FilesAll>();
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }
            if (TYPE_INT == 23)
            {
                My.page1_.Page1_Sert_All(pg);
                pg.ListFiles = new List<OperFiles.Window1.FilesAll>();
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }
            if (TYPE_INT == 25)
            {
                My.page1_.Page1_Rabota(pg);
                // Code 25 needs a selected row in LV_OGR_RRD (the first chain returns without one);
                // its OGR_SELECTogr value is handed to the page through Raznoe.
                OGR og = (OGR)LV_OGR_RRD.SelectedItem;
                pg.Raznoe = og.OGR_SELECTogr;
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }
            if (TYPE_INT == 26)
            {
                My.page1_.Page1_OGR(pg);
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }
            if (TYPE_INT == 27)
            {
                My.page1_.Page1_Shema(pg);
                pg.ListFiles = new List<OperFiles.Window1.FilesAll>();
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }
            if (TYPE_INT == 28)
            {
                My.page1_.Page1_Soglasovanie(pg);
                pg.ListFiles = new List<OperFiles.Window1.FilesAll>();
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }
            if (TYPE_INT == 29)
            {
                My.page1_.Page1_Expertiza(pg);
                pg.ListFiles = new List<OperFiles.Window1.FilesAll>();
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }
            if (TYPE_INT == 30)
            {
                My.page1_.Page1_Ispitanie(pg);
                pg.ListFiles = new List<OperFiles.Window1.FilesAll>();
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }
            if (TYPE_INT == 31)
            {
                My.page1_.Page1_Shablon(pg);
                win.ResizeMode = ResizeMode.CanResizeWithGrip;
            }

            // The ids are copied only after the setup call above, so the page has them before it
            // is shown but not while it is being set up.
            pg.Proj_Int = ipr;
            pg.Obj_Int = iob;
            pg.RRD_Int = irz;
            pg.Cat_Int = icat;
            // Red_Int is always 0 on this path.
            pg.Red_Int = 0;
            // The window takes its initial size from the page's content.
            win.SizeToContent = SizeToContent.WidthAndHeight;
            win.Content = pg;
            pg.HorizontalAlignment = HorizontalAlignment.Stretch;
            pg.VerticalAlignment = VerticalAlignment.Stretch;
            // With the owner set, the window is centred over this one by the next line.
            win.Owner = this;
            win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // My.Class1.topmost records whether the main window was topmost at the moment the page
            // opens.
            My.Class1.topmost = this.Topmost;
            win.Show();
            // The Deactivated handler is attached after Show().
            win.Deactivated += Win_Deactivated;
        }
        /// <summary>
        /// Builds the statement by concatenation. For example, ("Razdels", 7) gives "DELETE * FROM
        /// Razdels WHERE ID = 7;". The table must have an ID column.
        /// </summary>
        private void FuncUdalenie(string TableName, int ID)
        {
            string sqlUdalit = "DELETE * FROM " + TableName
                + " WHERE ID = " + ID.ToString() + ";";
            Get.Vipolnit(My.Perem.con, sqlUdalit);
        }



        /// <summary>
        /// Reacts to the project, object and section menus; the names of other menus leave
        /// everything unchanged. The Projects tab background is reset to transparent on every call,
        /// whichever menu was used.
        /// </summary>
        private void Mi_Click_Select(object sender, System.Windows.RoutedEventArgs e)    //Выделение строки
        {
            MenuItem mn = (MenuItem)sender;
            ContextMenu cm = (ContextMenu)mn.Parent;

            TabItem_Projects.Background = System.Windows.Media.Brushes.Transparent;
            if (cm.Name == "CMenuLV_Projects")
            {
                Project pr = (Project)LV_Projects.SelectedItem;
                // With nothing selected, the "0" marker goes into the text box and the tab shows
                // its default title again. That marker is what makes Mi_Click_ADD refuse to add to
                // the dependent lists.
                if (pr == null)
                {
                    ID_Projects.Text = "0";
                    TabItem_Projects.Header = "Проект";
                    return;
                }
                // Only ID_Projects and this tab header change here; ID_Objects and ID_Razdels keep
                // their earlier values.
                ID_Projects.Text = pr.ID.ToString(); 
                TabItem_Projects.Header = pr.ShortName;
            }
            if (cm.Name == "CMenuLV_Objects")
            {
                GALLERIO.Classes.Object ob = (GALLERIO.Classes.Object)LV_Objects.SelectedItem;
                if (ob == null)
                {
                    ID_Objects.Text = "0";
                    TabItem_Objects.Header = "Объект";
                    return;
                }
                // The object's ID becomes the parent id that Mi_Click_ADD parses for sections and
                // for codes 13 and the other object-level codes.
                ID_Objects.Text = ob.ID.ToString();
                TabItem_Objects.Header = ob.ShortName;
            }
            if (cm.Name == "CMenuLV_Razdels")
            {
                Razdel rz = (Razdel)LV_Razdels.SelectedItem;
                if (rz == null)
                {
                    ID_Razdels.Text = "0";
                    TabItem_Razdels.Header = "Раздел";
                    return;
                }
                // The section ID is read later by every add code that parses ID_Razdels.
                ID_Razdels.Text = rz.ID.ToString();
                TabItem_Razdels.Header = rz.ShortName;
                // The list is refilled only when a section is actually selected; clearing the
                // selection leaves it as it was.
                Zapoln_LV_Urics_RRD(rz.ID);
            }
        }
    }
}
