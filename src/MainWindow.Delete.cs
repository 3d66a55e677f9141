/*
 * Deletes whichever record the user right-clicked in one of the window's list views, after an
 * OK/Cancel confirmation. The handler finds the source list by the Name of the ContextMenu that
 * owns the clicked MenuItem. It then takes that list's SelectedItem and runs DELETE statements for
 * the rows that refer to it, always before the record itself. It then calls FuncUdalenie with the
 * record's table name and ID and removes the item from the list's bound ObservableCollection so
 * the view updates. A few branches also reset ID text boxes, tab headers or dependent lists
 * through the Zapoln_* methods.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GALLERIO.Classes;
using RedBdAccess;
using OperFiles;
using System;
using System.Data;
using System.Data.Odbc;
using Microsoft.Win32;
using System.IO.Compression;

namespace GALLERIO
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Must be attached to a MenuItem that sits directly inside a ContextMenu, because both
        /// sender and its Parent are cast with no type check. Cancelling the dialog leaves the
        /// database and every list unchanged.
        /// </summary>
        private void Mi_Click_Delete(object sender, RoutedEventArgs e)
        {
            // Stays 0 unless a branch that clears Files_Soot sets it. It is only read in the queries
            // built right after it is set.
            int cat = 0;
            // Подтверждение на удаление
            if (MessageBox.Show("Подтвердите удаление!", "Attention", MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
            {
            }
            else
            {
                // Only the project and object branches use sql and dt, to list child IDs before
                // deleting them.
                string sql;
                DataTable dt;

                // A sender that is not a MenuItem throws InvalidCastException here, before any row
                // is touched.
                MenuItem mi = (MenuItem)sender;
                // For a MenuItem placed directly in a ContextMenu, Parent is that menu. A MenuItem
                // nested inside another MenuItem has a MenuItem as its Parent, so this cast would
                // throw.
                System.Windows.Controls.ContextMenu cm = (System.Windows.Controls.ContextMenu)mi.Parent;
                // These are separate if statements, not else-if, so every name is compared. Each
                // test uses a different name, so at most one branch runs. A menu whose name
                // matches none of them does nothing after the confirmation.
                if (cm.Name == "CMenuLV_Projects")
                {
                    //Определяем выделенную строку и удаляем;
                    //1. Объекты
                    //2. Проект

                    Project pr;
                    ListView lvpr = LV_Projects;
                    // SelectedItem is null when nothing is selected. With several rows selected it
                    // is only the first one, so only that row is deleted.
                    pr = (Project)lvpr.SelectedItem;
                    if (pr == null)
                    {
                        // Returning here ends the whole handler; no later branch could have
                        // matched this menu name anyway.
                        return;
                    }
                    // The ID is appended as text, so pr.ID = 5 gives "SELECT ID FROM Objects WHERE
                    // ID_Project = 5;".
                    sql = "SELECT ID FROM Objects WHERE ID_Project = " + pr.ID.ToString() + ";";
                    dt = Get.Get_Table(My.Perem.con, sql);
                    // If the project has no objects, dt has no rows, the loop is skipped and only
                    // the project itself is deleted.
                    foreach (DataRow row in dt.Rows)
                    {
                        // The filter text is passed without a trailing semicolon: Udalenie adds
                        // it, as in the section delete below.
                        Udalenie("WHERE ID_Object = " + row["ID"].ToString(), "Razdels");
                        // The object row goes only after its sections, so no Razdels row is left
                        // pointing at a deleted object.
                        Udalenie("WHERE ID = " + row["ID"].ToString(), "Objects");
                    }

                    // Runs after all objects and sections of the project are gone, with the table
                    // name and the project's ID.
                    FuncUdalenie("Projects", pr.ID);
                    // ItemsSource must be an ObservableCollection<Project> for this cast to
                    // succeed. Any other collection type throws here, after the database rows are
                    // already deleted.
                    ObservableCollection<Project> op = (ObservableCollection<Project>)lvpr.ItemsSource;
                    // ObservableCollection raises CollectionChanged, so the ListView drops the row
                    // without reloading from the database. Remove matches by Equals and returns
                    // false if the item is absent.
                    op.Remove(pr);

                    // Called with 0, not the deleted project's ID, so the objects list is not
                    // filled for a project that no longer exists.
                    Zapoln_LV_Objects(0);

                    // Resets the shown project ID and tab header to their empty state, since the
                    // selected project was just deleted.
                    ID_Projects.Text = "0";
                    TabItem_Projects.Header = "Проект";
                }

                if (cm.Name == "CMenuLV_Objects")
                {
                    //Определяем выделенную строку и удаляем;
                    //1. Разделы
                    //2. Объект

                    Classes.Object ob;
                    ListView lvob = LV_Objects;
                    ob = (Classes.Object)lvob.SelectedItem;
                    if (ob == null)
                    {
                        return;
                    }

                    // Collects the IDs of this object's sections, e.g. ob.ID = 12 gives "SELECT ID
                    // FROM Razdels WHERE ID_Object = 12;".
                    sql = "SELECT ID FROM Razdels WHERE ID_Object = " + ob.ID.ToString() + ";";
                    dt = Get.Get_Table(My.Perem.con, sql);
                    foreach (DataRow row in dt.Rows)
                    {
                        // Sections are deleted one ID at a time. An object with no sections skips
                        // the loop.
                        Udalenie("WHERE ID = " + row["ID"].ToString(), "Razdels");
                    }

                    // The object row goes only after all of its sections.
                    FuncUdalenie("Objects", ob.ID);
                    ObservableCollection<Classes.Object> op = (ObservableCollection<Classes.Object>)lvob.ItemsSource;
                    op.Remove(ob);

                    // Mirrors the project branch: the sections list gets 0 instead of the deleted
                    // object's ID.
                    Zapoln_LV_Razdels(0);

                    ID_Objects.Text = "0";
                    TabItem_Objects.Header = "Объект";
                }

                if (cm.Name == "CMenuLV_Razdels")
                {
                    //Определяем выделенную строку и удаляем;
                    //Раздел

                    Razdel raz;
                    ListView lvraz = LV_Razdels;
                    raz = (Razdel)lvraz.SelectedItem;
                    if (raz == null)
                    {
                        return;
                    }

                    // A section has no child rows deleted here; only the section row and its list
                    // item go.
                    FuncUdalenie("Razdels", raz.ID);
                    ObservableCollection<Razdel> op = (ObservableCollection<Razdel>)lvraz.ItemsSource;
                    op.Remove(raz);

                    ID_Razdels.Text = "0";
                    TabItem_Razdels.Header = "Раздел";
                }

                if (cm.Name == "CMenuLV_Fizics_All")
                {
                    //Определяем выделенную строку и удаляем;
                    //Fizics_All

                    Fizic fa;
                    ListView lvfa = LV_Fizics_All;
                    fa = (Fizic)lvfa.SelectedItem;
                    if (fa == null)
                    {
                        return;
                    }

                    // This type carries its key in IDf, not ID; every branch uses its own type's
                    // key property.
                    FuncUdalenie("Fizics_All", fa.IDf);
                    ObservableCollection<Fizic> op = (ObservableCollection<Fizic>)lvfa.ItemsSource;
                    op.Remove(fa);
                }

                if (cm.Name == "CMenuLV_Urics_All")
                {
                    //Определяем выделенную строку и удаляем;
                    //Urics_All

                    Urics fa;
                    ListView lvfa = LV_Urics_All;
                    fa = (Urics)lvfa.SelectedItem;
                    if (fa == null)
                    {
                        return;
                    }

                    // Its companies in projects go first, with their objects' and sections' links.
                    Get.Vipolnit(My.Perem.con, "DELETE * FROM Urics_RRD WHERE ID_UricsObjects IN (SELECT ID FROM Urics_Objects WHERE ID_Urics_Projects IN (SELECT ID FROM Urics_Projects WHERE ID_Urics = ?));", fa.IDu);
                    // Runs before Urics_Projects is cleared, because its subquery still needs
                    // those project rows to find the objects.
                    Get.Vipolnit(My.Perem.con, "DELETE * FROM Urics_Objects WHERE ID_Urics_Projects IN (SELECT ID FROM Urics_Projects WHERE ID_Urics = ?);", fa.IDu);
                    // Last of the dependent tables; all of its children were removed by the two
                    // statements above.
                    Get.Vipolnit(My.Perem.con, "DELETE * FROM Urics_Projects WHERE ID_Urics = ?;", fa.IDu);
                    // The company row itself goes only after everything linked to it through
                    // Urics_Projects.
                    FuncUdalenie("Urics_All", fa.IDu);
                    ObservableCollection<Urics> op = (ObservableCollection<Urics>)lvfa.ItemsSource;
                    op.Remove(fa);
                }


                if (cm.Name == "CMenuLV_Dolgnost_All")
                {
                    //Определяем выделенную строку и удаляем;
                    //Dolgnost_all

                    Dolgnost dl;
                    ListView lvdl = LV_Dolgnost_All;
                    dl = (Dolgnost)lvdl.SelectedItem;
                    if (dl == null)
                    {
                        return;
                    }

                    // No dependent rows are deleted for this list; only the row and its list item.
                    FuncUdalenie("Dolgnost_All", dl.IDd);
                    ObservableCollection<Dolgnost> op = (ObservableCollection<Dolgnost>)lvdl.ItemsSource;
                    op.Remove(dl);
                }

                if (cm.Name == "CMenuLV_Urics_Projects")
                {
                    //Определяем выделенную строку и удаляем;
                    //Urics_Projects

                    UricsProject dl;
                    ListView lvdl = LV_Urics_Projects;
                    dl = (UricsProject)lvdl.SelectedItem;
                    if (dl == null)
                    {
                        return;
                    }

                    // Same cascade as the company branch, one level down: RRD links are found
                    // through Urics_Objects, so they must go before those objects.
                    Get.Vipolnit(My.Perem.con, "DELETE * FROM Urics_RRD WHERE ID_UricsObjects IN (SELECT ID FROM Urics_Objects WHERE ID_Urics_Projects = ?);", dl.IDup);
                    Get.Vipolnit(My.Perem.con, "DELETE * FROM Urics_Objects WHERE ID_Urics_Projects = ?;", dl.IDup);
                    // The project link row goes after its objects and their RRD links.
                    FuncUdalenie("Urics_Projects", dl.IDup);
                    ObservableCollection<UricsProject> op = (ObservableCollection<UricsProject>)lvdl.ItemsSource;
                    op.Remove(dl);
                    // Called with 0 so the list that depends on the deleted project is not left
                    // showing its data.
                    Zapoln_LV_Fizics_UricsProjects(0);
                }

                if (cm.Name == "CMenuLV_Roly_All")
                {
                    //Определяем выделенную строку и удаляем;
                    //Roly_all

                    Roly dl;
                    ListView lvdl = LV_Roly_All;
                    dl = (Roly)lvdl.SelectedItem;
                    if (dl == null)
                    {
                        return;
                    }

                    // Only the row and its list item are removed; nothing else is deleted.
                    FuncUdalenie("Roly_All", dl.IDr);
                    ObservableCollection<Roly> op = (ObservableCollection<Roly>)lvdl.ItemsSource;
                    op.Remove(dl);
                }

                if (cm.Name == "CMenuLV_EdIzm_All")
                {
                    //Определяем выделенную строку и удаляем;
                    //Ed_Izm

                    EdIzm ei;
                    ListView lvei = LV_EdIzm_All;
                    ei = (EdIzm)lvei.SelectedItem;
                    if (ei == null)
                    {
                        return;
                    }

                    // Deletes by IDe, the key property of this type, with no dependent rows.
                    FuncUdalenie("EdIzm_All", ei.IDe);
                    ObservableCollection<EdIzm> op = (ObservableCollection<EdIzm>)lvei.ItemsSource;
                    op.Remove(ei);
                }

                if (cm.Name == "CMenuLV_Material_All")
                {
                    //Определяем выделенную строку и удаляем;
                    //Material_All

                    Material ei;
                    ListView lvei = LV_Material_All;
                    ei = (Material)lvei.SelectedItem;
                    if (ei == null)
                    {
                        return;
                    }

                    // Deletes by IDm, with no dependent rows.
                    FuncUdalenie("Material_All", ei.IDm);
                    ObservableCollection<Material> op = (ObservableCollection<Material>)lvei.ItemsSource;
                    op.Remove(ei);
                }

                if (cm.Name == "CMenuLV_AVK")
                {
                    //Определяем выделенную строку и удаляем;
                    //AVK

                    AVK ei;
                    ListView lvei = LV_AVK;
                    ei = (AVK)lvei.SelectedItem;
                    if (ei == null)
                    {
                        return;
                    }

                    // Here the record is matched as a Soot_Docs parent (Type_Parent, ID_Parent).
                    // The Pasp, Sert and section branches below match their records as children
                    // (Type_Child, ID_Child).
                    Get.Vipolnit(My.Perem.con, "DELETE * FROM Soot_Docs WHERE Type_Parent = 12 AND ID_Parent = ?;", ei.IDavk);
                    // IspMat rows are tied to this record through ID_AVK and go before the record
                    // itself.
                    Get.Vipolnit(My.Perem.con, "DELETE * FROM IspMat WHERE ID_AVK = ?;", ei.IDavk);
                    FuncUdalenie("AVK", ei.IDavk);
                    ObservableCollection<AVK> op = (ObservableCollection<AVK>)lvei.ItemsSource;
                    op.Remove(ei);
                }

                if (cm.Name == "CMenuLV_Urics_Objects")
                {
                    UricsObjects ui;
                    ListView lvei = LV_Urics_Objects;
                    ui = (UricsObjects)lvei.SelectedItem;
                    if (ui == null)
                    {
                        return;
                    }

                    // RRD links of this company object go first, then the object row.
                    Get.Vipolnit(My.Perem.con, "DELETE * FROM Urics_RRD WHERE ID_UricsObjects = ?;", ui.IDuo);
                    FuncUdalenie("Urics_Objects", ui.IDuo);
                    ObservableCollection<UricsObjects> op = (ObservableCollection<UricsObjects>)lvei.ItemsSource;
                    op.Remove(ui);
                }

                if (cm.Name == "CMenuLV_UricsObjectsCategory")
                {
                    //Определяем выделенную строку и удаляем;
                    //Category

                    Category fa;
                    ListView lvfa = LV_ObjectsCategory_All;
                    fa = (Category)lvfa.SelectedItem;
                    if (fa == null)
                    {
                        return;
                    }

                    // The category is deleted by IDuoc; no rows in other tables are removed here.
                    FuncUdalenie("Category", fa.IDuoc);
                    ObservableCollection<Category> op = (ObservableCollection<Category>)lvfa.ItemsSource;
                    op.Remove(fa);
                }

                if (cm.Name == "CMenuLV_Fizics_Projects")
                {
                    //Определяем выделенную строку и удаляем;
                    //Fizics_UricsProjects

                    Fizics_UricsProject ui;
                    ListView lvei = LV_Fizics_Projects;
                    ui = (Fizics_UricsProject)lvei.SelectedItem;
                    if (ui == null)
                    {
                        return;
                    }

                    // This value is used only for the Files_Soot delete just below.
                    cat = 8;
                    // The arguments are given in the order of the ? markers: cat binds to
                    // Category_Parent and ui.IDfu to ID_Parent.
                    Get.Vipolnit(My.Perem.con, "DELETE * FROM Files_Soot WHERE Category_Parent = ? AND ID_Parent = ?;", cat, ui.IDfu);
                    // Category links of this person-in-project row go before the row itself.
                    Get.Vipolnit(My.Perem.con, "DELETE * FROM FizicsObjects_Category WHERE ID_FizicsUricsProjects = ?;", ui.IDfu);

                    FuncUdalenie("Fizics_UricsProjects", ui.IDfu);
                    ObservableCollection<Fizics_UricsProject> op = (ObservableCollection<Fizics_UricsProject>)lvei.ItemsSource;
                    op.Remove(ui);
                }

                if (cm.Name == "CMenuLV_Fizics_Objects")
                {
                    //Определяем выделенную строку и удаляем;
                    //FizicsObjects_Category

                    FizicsObjectsCategory ui;
                    ListView lvei = LV_Fizics_Objects;
                    ui = (FizicsObjectsCategory)lvei.SelectedItem;
                    if (ui == null)
                    {
                        return;
                    }

                    // Deletes the selected row by IDfoc; no dependent rows are deleted.
                    FuncUdalenie("FizicsObjects_Category", ui.IDfoc);
                    ObservableCollection<FizicsObjectsCategory> op = (ObservableCollection<FizicsObjectsCategory>)lvei.ItemsSource;
                    op.Remove(ui);
                }

                if (cm.Name == "CMenuLV_Urics_RRD")
                {
                    UricsRRD ui;
                    ListView lvei = LV_Urics_RRD;
                    ui = (UricsRRD)lvei.SelectedItem;
                    if (ui == null)
                    {
                        return;
                    }

                    // An RRD link is a leaf here, so only its own row and list item go.
                    FuncUdalenie("Urics_RRD", ui.IDurrd);
                    ObservableCollection<UricsRRD> op = (ObservableCollection<UricsRRD>)lvei.ItemsSource;
                    op.Remove(ui);
                }

                if (cm.Name == "CMenuLV_Fizics_RRD")
                {
                    //Определяем выделенную строку и удаляем;
                    //FizicsRRD_Category

                    FizicsRRDCategory ui;
                    ListView lvei = LV_Fizics_RRD;
                    ui = (FizicsRRDCategory)lvei.SelectedItem;
                    if (ui == null)
                    {
                        return;
                    }

                    // Deletes by IDfrc, with no dependent rows.
                    FuncUdalenie("FizicsRRD_Category", ui.IDfrc);
                    ObservableCollection<FizicsRRDCategory> op = (ObservableCollection<FizicsRRDCategory>)lvei.ItemsSource;
                    op.Remove(ui);
                }

                if (cm.Name == "CMenuLV_AVK_Shablon")
                {
                    //Определяем выделенную строку и удаляем;
                    //Shablons

                    Shablon hs;
                    ListView lvhs = LV_AVK_Shablon;
                    hs = (Shablon)lvhs.SelectedItem;
                    if (hs == null)
                    {
                        return;
                    }

                    // Both template lists delete from the same Shablons_All table. This branch and
                    // the next differ only in which ListView supplies the item.
                    FuncUdalenie("Shablons_All", hs.IDs);
                    ObservableCollection<Shablon> op = (ObservableCollection<Shablon>)lvhs.ItemsSource;
                    op.Remove(hs);
                }

                if (cm.Name == "CMenuLV_OGR_Shablon")
                {
                    //Определяем выделенную строку и удаляем;
                    //Shablons

                    Shablon hs;
                    ListView lvhs = LV_OGR_Shablon;
                    hs = (Shablon)lvhs.SelectedItem;
                    if (hs == null)
                    {
                        return;
                    }

                    // Same table as the previous branch, with this list's own collection updated.
                    FuncUdalenie("Shablons_All", hs.IDs);
                    ObservableCollection<Shablon> op = (ObservableCollection<Shablon>)lvhs.ItemsSource;
                    op.Remove(hs);
                }

                if (cm.Name == "CMenuLV_Normativ_All")
                {
                    //Определяем выделенную строку и удаляем;
                    //Normativ_All

                    Normativ hs;
                    ListView lvhs = LV_Normativ_All;
                    hs = (Normativ)lvhs.SelectedItem;
                    if (hs == null)
                    {
                        return;
                    }

                    // IspNorm rows that point to this record through ID_Norm go first.
                    Get.Vipolnit(My.Perem.con, "DELETE * FROM IspNorm WHERE ID_Norm = ?;", hs.IDn);
                    FuncUdalenie("Normativ_All", hs.IDn);
                    ObservableCollection<Normativ> op = (ObservableCollection<Normativ>)lvhs.ItemsSource;
                    op.Remove(hs);
                }

                if (cm.Name == "CMenuLV_RRD_List")
                {
                    //Определяем выделенную строку и удаляем;
                    //RRD_List

                    RRD_List hs;
                    ListView lvhs = LV_RRD_List;
                    hs = (RRD_List)lvhs.SelectedItem;
                    if (hs == null)
                    {
                        return;
                    }

                    // Deletes by IDl; only the row and its list item are removed.
                    FuncUdalenie("RRD_List", hs.IDl);
                    ObservableCollection<RRD_List> op = (ObservableCollection<RRD_List>)lvhs.ItemsSource;
                    op.Remove(hs);
                }

                if (cm.Name == "CMenuLV_Pasp_All")
                {
                    //Определяем выделенную строку и удаляем;
                    //Оборудование

                    Pasp hs;
                    ListView lvhs = LV_Pasp_All;
                    hs = (Pasp)lvhs.SelectedItem;
                    if (hs == null)
                    {
                        return;
                    }

                    // The same cat value is used below for both Files_Soot.Category_Parent and
                    // Soot_Docs.Type_Child.
                    cat = 21;
                    int IDpasp = hs.IDpasp;
                    // Built by concatenation: cat 21 and IDpasp 57 give "DELETE * FROM Files_Soot
                    // WHERE Category_Parent = 21 AND ID_Parent = 57;".
                    String SQL = "DELETE * FROM Files_Soot WHERE Category_Parent = " + cat.ToString() + " AND ID_Parent = " + IDpasp.ToString() + ";";
                    Get.Vipolnit(My.Perem.con, SQL);

                    // This statement passes the same two values as parameters instead of text.
                    Get.Vipolnit(My.Perem.con, "DELETE * FROM Soot_Docs WHERE Type_Child = ? AND ID_Child = ?;", cat, IDpasp);
                    // The record row goes after its file and document links.
                    FuncUdalenie("Pasp", IDpasp);
                    ObservableCollection<Pasp> op = (ObservableCollection<Pasp>)lvhs.ItemsSource;
                    op.Remove(hs);
                }

                if (cm.Name == "CMenuLV_Sert_All")
                {
                    //Определяем выделенную строку и удаляем;
                    //Оборудование

                    Sert hs;
                    ListView lvhs = LV_Sert_All;
                    hs = (Sert)lvhs.SelectedItem;
                    if (hs == null)
                    {
                        return;
                    }

                    // Same file-link cleanup as above, using category 23 for this record type.
                    cat = 23;
                    int IDsert = hs.IDsert;
                    // Built by concatenation as in the branch above, e.g. IDsert 9 gives "...
                    // Category_Parent = 23 AND ID_Parent = 9;".
                    String SQL = "DELETE * FROM Files_Soot WHERE Category_Parent = " + cat.ToString() + " AND ID_Parent = " + IDsert.ToString() + ";";
                    Get.Vipolnit(My.Perem.con, SQL);

                    // Removes document links where this record is the child, before the record row
                    // itself.
                    Get.Vipolnit(My.Perem.con, "DELETE * FROM Soot_Docs WHERE Type_Child = ? AND ID_Child = ?;", cat, IDsert);
                    FuncUdalenie("Sert", IDsert);
                    ObservableCollection<Sert> op = (ObservableCollection<Sert>)lvhs.ItemsSource;
                    op.Remove(hs);
                }

                if (cm.Name == "CMenuLV_OGR_Select")
                {
                    //Определяем выделенную строку и удаляем;
                    //Материалы

                    OGR_SELECT hs;
                    ListView lvhs = LV_OGR_Select;
                    hs = (OGR_SELECT)lvhs.SelectedItem;
                    if (hs == null)
                    {
                        return;
                    }

                    int IDzogr = hs.IDzogr;

                    // No dependent rows are deleted before this call.
                    FuncUdalenie("OGR_SELECT", IDzogr);
                    ObservableCollection<OGR_SELECT> op = (ObservableCollection<OGR_SELECT>)lvhs.ItemsSource;
                    op.Remove(hs);
                    // Called with 0 and null after the removal, so the materials list tied to the
                    // selection is not left showing the deleted row's data.
                    Zapoln_OGR_SELECT_Mat(0, null);
                }

                if (cm.Name == "CMenuLV_OGR_Select_IspMat")
                {
                    //Определяем выделенную строку и удаляем;
                    //Исполнение Material

                    String Table = "IspMat";
                    IspMat hs;
                    ListView lvhs = LV_OGR_Select_IspMat;
                    hs = (IspMat)lvhs.SelectedItem;
                    if (hs == null)
                    {
                        return;
                    }

                    int ID = hs.IDispmat;

                    // Table holds the name passed to FuncUdalenie. This and the next four branches
                    // differ only in table, list, type and key property.
                    FuncUdalenie(Table, ID);
                    ObservableCollection<IspMat> op = (ObservableCollection<IspMat>)lvhs.ItemsSource;
                    op.Remove(hs);
                }

                if (cm.Name == "CMenuLV_OGR_Select_IspShem")
                {
                    //Определяем выделенную строку и удаляем;
                    //Исполнение Shema

                    String Table = "IspShem";
                    IspShema hs;
                    ListView lvhs = LV_OGR_Select_IspShem;
                    hs = (IspShema)lvhs.SelectedItem;
                    if (hs == null)
                    {
                        return;
                    }

                    int ID = hs.IDispshema;

                    // Deletes by IDispshema from IspShem, with no other rows touched.
                    FuncUdalenie(Table, ID);
                    ObservableCollection<IspShema> op = (ObservableCollection<IspShema>)lvhs.ItemsSource;
                    op.Remove(hs);
                }

                if (cm.Name == "CMenuLV_OGR_Select_IspNorm")
                {
                    //Определяем выделенную строку и удаляем;
                    //Исполнение Norm

                    String Table = "IspNorm";
                    IspNorm hs;
                    ListView lvhs = LV_OGR_Select_IspNorm;
                    hs = (IspNorm)lvhs.SelectedItem;
                    if (hs == null)
                    {
                        return;
                    }

                    int ID = hs.IDispnorm;

                    // Deletes by IDispnorm from IspNorm.
                    FuncUdalenie(Table, ID);
                    ObservableCollection<IspNorm> op = (ObservableCollection<IspNorm>)lvhs.ItemsSource;
                    op.Remove(hs);
                }

                if (cm.Name == "CMenuLV_OGR_Select_IspSogl")
                {
                    //Определяем выделенную строку и удаляем;
                    //Исполнение Sogl

                    String Table = "IspSogl";
                    IspSogl hs;
                    ListView lvhs = LV_OGR_Select_IspSogl;
                    hs = (IspSogl)lvhs.SelectedItem;
                    if (hs == null)
                    {
                        return;
                    }

                    int ID = hs.IDispsogl;

                    // Deletes by IDispsogl from IspSogl.
                    FuncUdalenie(Table, ID);
                    ObservableCollection<IspSogl> op = (ObservableCollection<IspSogl>)lvhs.ItemsSource;
                    op.Remove(hs);
                }

                if (cm.Name == "CMenuLV_OGR_Select_IspExpert")
                {
                    //Определяем выделенную строку и удаляем;
                    //Исполнение Expert

                    String Table = "IspExpert";
                    IspExpert hs;
                    ListView lvhs = LV_OGR_Select_IspExpert;
                    hs = (IspExpert)lvhs.SelectedItem;
                    if (hs == null)
                    {
                        return;
                    }

                    int ID = hs.IDispexpert;

                    // Deletes by IDispexpert from IspExpert.
                    FuncUdalenie(Table, ID);
                    ObservableCollection<IspExpert> op = (ObservableCollection<IspExpert>)lvhs.ItemsSource;
                    op.Remove(hs);
                }

                if (cm.Name == "CMenuLV_OGR_Select_IspIspit")
                {
                    //Определяем выделенную строку и удаляем;
                    //Исполнение Ispit

                    String Table = "IspIspit";
                    IspIspit hs;
                    ListView lvhs = LV_OGR_Select_IspIspit;
                    hs = (IspIspit)lvhs.SelectedItem;
                    if (hs == null)
                    {
                        return;
                    }

                    int ID = hs.IDispispit;

                    // Deletes by IDispispit from IspIspit.
                    FuncUdalenie(Table, ID);
                    ObservableCollection<IspIspit> op = (ObservableCollection<IspIspit>)lvhs.ItemsSource;
                    op.Remove(hs);
                }

                if (cm.Name == "CMenuLV_RazdelShema")
                {
                    //Определяем выделенную строку и удаляем;
                    //Разделы - Схема

                    Shema hs;
                    ListView lvhs = LV_RazdelShema;
                    hs = (Shema)lvhs.SelectedItem;
                    if (hs == null)
                    {
                        return;
                    }

                    //Удаляем файлы Хранилища по ид строки Схема
                    cat = 27;
                    // The same ID is used for the Files_Soot, Soot_Docs and IspShem deletes and
                    // for FuncUdalenie.
                    int ID = hs.IDshem;
                    String SQL = "DELETE * FROM Files_Soot WHERE Category_Parent = " + cat.ToString() + " AND ID_Parent = " + ID.ToString() + ";";
                    Get.Vipolnit(My.Perem.con, SQL);

                    Get.Vipolnit(My.Perem.con, "DELETE * FROM Soot_Docs WHERE Type_Child = ? AND ID_Child = ?;", cat, ID);
                    // IspShem rows are matched by the column ID_Norm, compared here with the Shema
                    // ID.
                    Get.Vipolnit(My.Perem.con, "DELETE * FROM IspShem WHERE ID_Norm = ?;", ID);
                    // The Shema row goes last, after its files, document links and IspShem rows.
                    FuncUdalenie("Shema", ID);
                    ((ObservableCollection<Shema>)lvhs.ItemsSource).Remove(hs);
                }

                if (cm.Name == "CMenuLV_RazdelSoglasovanie")
                {
                    //Определяем выделенную строку и удаляем;
                    //Разделы - Согласование

                    Soglasovanie hs;
                    ListView lvhs = LV_RazdelSoglasovanie;
                    hs = (Soglasovanie)lvhs.SelectedItem;
                    if (hs == null)
                    {
                        return;
                    }

                    //Удаляем файлы Хранилища по ид строки Согласование
                    cat = 28;
                    int ID = hs.IDsogl;
                    String SQL = "DELETE * FROM Files_Soot WHERE Category_Parent = " + cat.ToString() + " AND ID_Parent = " + ID.ToString() + ";";
                    Get.Vipolnit(My.Perem.con, SQL);

                    Get.Vipolnit(My.Perem.con, "DELETE * FROM Soot_Docs WHERE Type_Child = ? AND ID_Child = ?;", cat, ID);
                    // IspSogl rows are matched through ID_Norm against this record's ID, as in the
                    // Shema branch.
                    Get.Vipolnit(My.Perem.con, "DELETE * FROM IspSogl WHERE ID_Norm = ?;", ID);
                    FuncUdalenie("Soglasovanie", ID);
                    ((ObservableCollection<Soglasovanie>)lvhs.ItemsSource).Remove(hs);
                }

                if (cm.Name == "CMenuLV_RazdelExpertiza")
                {
                    //Определяем выделенную строку и удаляем;
                    //Разделы - Экспертиза

                    Expertiza hs;
                    ListView lvhs = LV_RazdelExpertiza;
                    hs = (Expertiza)lvhs.SelectedItem;
                    if (hs == null)
                    {
                        return;
                    }

                    //Удаляем файлы Хранилища по ид строки Экспертиза
                    cat = 29;
                    int ID = hs.IDexpert;
                    String SQL = "DELETE * FROM Files_Soot WHERE Category_Parent = " + cat.ToString() + " AND ID_Parent = " + ID.ToString() + ";";
                    Get.Vipolnit(My.Perem.con, SQL);

                    Get.Vipolnit(My.Perem.con, "DELETE * FROM Soot_Docs WHERE Type_Child = ? AND ID_Child = ?;", cat, ID);
                    // IspExpert rows are matched through ID_Norm against this record's ID.
                    Get.Vipolnit(My.Perem.con, "DELETE * FROM IspExpert WHERE ID_Norm = ?;", ID);
                    FuncUdalenie("Expertiza", ID);
                    ((ObservableCollection<Expertiza>)lvhs.ItemsSource).Remove(hs);
                }

                if (cm.Name == "CMenuLV_RazdelIspitanie")
                {
                    //Определяем выделенную строку и удаляем;
                    //Разделы - Испытание

                    Ispitanie hs;
                    ListView lvhs = LV_RazdelIspitanie;
                    hs = (Ispitanie)lvhs.SelectedItem;
                    if (hs == null)
                    {
                        return;
                    }

                    //Удаляем файлы Хранилища по ид строки Испытание
                    cat = 30;
                    int ID = hs.IDispitanie;
                    String SQL = "DELETE * FROM Files_Soot WHERE Category_Parent = " + cat.ToString() + " AND ID_Parent = " + ID.ToString() + ";";
                    Get.Vipolnit(My.Perem.con, SQL);

                    Get.Vipolnit(My.Perem.con, "DELETE * FROM Soot_Docs WHERE Type_Child = ? AND ID_Child = ?;", cat, ID);
                    // IspIspit rows are matched through ID_Norm against this record's ID, before
                    // the record itself is deleted.
                    Get.Vipolnit(My.Perem.con, "DELETE * FROM IspIspit WHERE ID_Norm = ?;", ID);
                    FuncUdalenie("Ispitanie", ID);
                    ((ObservableCollection<Ispitanie>)lvhs.ItemsSource).Remove(hs);
                }
            }
        }
    }
}
