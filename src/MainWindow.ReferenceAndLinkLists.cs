/*
 * Fills the window's ListView controls with records fetched through the Get_ helpers, one method
 * per list. Each method follows the same steps: clear the list with ClearLV.Clear_LV, attach a new
 * GridView, add columns bound by property name, then set ItemsSource from a query. Several methods
 * take their input from other lists rather than from their parameters alone: the ItemsSource of
 * LV_Urics_Projects, LV_Urics_Objects, LV_Pasp_All and LV_Sert_All, or the SelectedItem of
 * LV_Urics_RRD and LV_Urics_Objects. Those lists must be filled or selected first. Every method
 * catches any exception and shows only its message in a MessageBox, so nothing reaches the caller.
 */
using GALLERIO.Functions;
using static GALLERIO.Functions.GET;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace GALLERIO
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Зaполнение ListView
        #region выбор данных для ListView
        // заполнение ListView с данными о материале
        public void Zapoln_LV_Material_All()
        {
            try
            {
                // The local LV and the field LV_Material_All are the same control, so the View set
                // on it a few lines below belongs to the list that gets the data.
                ListView LV = LV_Material_All;
                ClearLV.Clear_LV(LV);
                // A new GridView is built on every call. Adding columns to the view already
                // attached would stack a second set of ID/Name/Type columns onto the old ones each
                // time the list is refreshed.
                GridView gr = new GridView();
                LV_Material_All.View = gr;
                // DisplayMemberBinding looks up the named property on each item, and the header is
                // only display text. Here the "Type" column shows the item's Namee property. If an
                // item has no property of that name, WPF leaves the cell empty and does not throw.
                gr.Columns.Add(new GridViewColumn { Header = "ID", DisplayMemberBinding = new Binding("IDm") });
                gr.Columns.Add(new GridViewColumn { Header = "Name", DisplayMemberBinding = new Binding("Namem") });
                gr.Columns.Add(new GridViewColumn { Header = "Type", DisplayMemberBinding = new Binding("Namee") });
                // ItemsSource is set last, after the columns exist. If Get_All_Material throws,
                // the catch below runs and the list keeps whatever state Clear_LV left it in.
                LV.ItemsSource = Get_Material.Get_All_Material();
            }
            catch (Exception E)
            {
                // Only the exception message is shown. The stack trace and exception type are
                // dropped, and the method returns normally.
                MessageBox.Show(E.Message);
            }
        }

        // заполнение ListView с данными о единицах измерения
        public void Zapoln_LV_EdIzm_All()
        {
            try
            {
                ListView LV = LV_EdIzm_All;
                // Here the new view is attached before Clear_LV runs, the reverse of
                // Zapoln_LV_Material_All. Clear_LV therefore receives a list that already carries
                // the empty GridView.
                GridView gr = new GridView();
                LV.View = gr;
                ClearLV.Clear_LV(LV);
                gr.Columns.Add(new GridViewColumn { Header = "ID", DisplayMemberBinding = new Binding("IDe") });
                gr.Columns.Add(new GridViewColumn { Header = "Name", DisplayMemberBinding = new Binding("Namee") });
                // Both columns bind to properties of the items returned by Get_All_EdIzm: IDe and
                // Namee.
                LV.ItemsSource = Get_EdIzm.Get_All_EdIzm();
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }

        // заполнение ListView с данными о ролях
        public void Zapoln_LV_Roly_All()
        {
            try
            {
                ListView LV = LV_Roly_All;
                GridView gr = new GridView();
                // Same order as Zapoln_LV_EdIzm_All: the view is attached first, then the list is
                // cleared.
                LV.View = gr;
                ClearLV.Clear_LV(LV);
                gr.Columns.Add(new GridViewColumn { Header = "ID", DisplayMemberBinding = new Binding("IDr") });
                gr.Columns.Add(new GridViewColumn { Header = "Name", DisplayMemberBinding = new Binding("Namer") });
                // Each row is a role record, shown through its IDr and Namer properties.
                LV.ItemsSource = Get_Roly.Get_All_Roly();
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }

        // заполнение ListView с данными о должностях
        public void Zapoln_LV_Dolgnost_All()
        {
            try
            {
                ListView LV = LV_Dolgnost_All;
                ClearLV.Clear_LV(LV);
                GridView gr = new GridView();
                LV_Dolgnost_All.View = gr;
                gr.Columns.Add(new GridViewColumn { Header = "ID", DisplayMemberBinding = new Binding("IDd") });
                gr.Columns.Add(new GridViewColumn { Header = "Name", DisplayMemberBinding = new Binding("Named") });
                // Each row is a position record, shown through its IDd and Named properties.
                LV.ItemsSource = Get_Dolgnost.Get_All_Dolgnost();
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }
        #endregion

        #region Заполнение ЛвКонтроля Физика привязанного к РРД
        /// <summary>
        /// Lists individuals linked to the legal entity currently selected in LV_Urics_RRD,
        /// filtered by ID_Category. The selection in LV_Urics_RRD must be made before this is
        /// called.
        /// </summary>
        public void Zapoln_LV_Fizics_RRD(int ID_Category)
        {
            try
            {
                ListView LV = LV_Fizics_RRD;
                ClearLV.Clear_LV(LV);
                GridView gr = new GridView();
                LV.View = gr;
                // The fifteen columns repeat the individual-related fields of
                // Zapoln_LV_Fizics_Objects and add IDfrc at the front. Header ID_FU binds to IDfu,
                // and ID_UricsProjects binds to ID_UricsProject.
                gr.Columns.Add(new GridViewColumn { Header = "IDfrc", DisplayMemberBinding = new Binding("IDfrc") });
                gr.Columns.Add(new GridViewColumn { Header = "IDuoc", DisplayMemberBinding = new Binding("IDuoc") });
                gr.Columns.Add(new GridViewColumn { Header = "IDfoc", DisplayMemberBinding = new Binding("IDfoc") });
                gr.Columns.Add(new GridViewColumn { Header = "ID_FU", DisplayMemberBinding = new Binding("IDfu") });
                gr.Columns.Add(new GridViewColumn { Header = "ID_UricsProjects", DisplayMemberBinding = new Binding("ID_UricsProject") });
                gr.Columns.Add(new GridViewColumn { Header = "IDd", DisplayMemberBinding = new Binding("IDd") });
                gr.Columns.Add(new GridViewColumn { Header = "IDf", DisplayMemberBinding = new Binding("IDf") });
                gr.Columns.Add(new GridViewColumn { Header = "Surname", DisplayMemberBinding = new Binding("Surnamef") });
                gr.Columns.Add(new GridViewColumn { Header = "Name", DisplayMemberBinding = new Binding("Namef") });
                gr.Columns.Add(new GridViewColumn { Header = "Fathername", DisplayMemberBinding = new Binding("Fathernamef") });
                gr.Columns.Add(new GridViewColumn { Header = "INN", DisplayMemberBinding = new Binding("INNf") });
                gr.Columns.Add(new GridViewColumn { Header = "NRS", DisplayMemberBinding = new Binding("NRSf") });
                gr.Columns.Add(new GridViewColumn { Header = "Named", DisplayMemberBinding = new Binding("Named") });
                gr.Columns.Add(new GridViewColumn { Header = "DateOT", DisplayMemberBinding = new Binding("DateOTfu") });
                gr.Columns.Add(new GridViewColumn { Header = "DateDO", DisplayMemberBinding = new Binding("DateDOfu") });
                // SelectedItem is null when no row of LV_Urics_RRD is selected, and the next line
                // then throws a NullReferenceException that ends in the MessageBox. A selected
                // item of another type throws InvalidCastException here. For example, a selected
                // row with IDup 7 and ID_Category 3 leads to Fizics_RRDs(3, 7).
                Classes.UricsRRD ur = (Classes.UricsRRD)LV_Urics_RRD.SelectedItem;
                LV.ItemsSource = Get_Fizic.Fizics_RRDs(ID_Category, ur.IDup);
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }
        #endregion

        #region Заполнение ЛвКонтроля Юрика привязанного к РРД
        // заполнение ListView с данными о юр. лицах привязанных к расчетно распорядительному документу
        public void Zapoln_LV_Urics_RRD(int ID_RRD)
        {
            // Lists the legal entities tied to the given ID_RRD. The list is built from the
            // objects already loaded into LV_Urics_Objects, not from the parameter alone.
            try
            {
                ListView LV = LV_Urics_RRD;
                ClearLV.Clear_LV(LV);
                GridView gr = new GridView();
                LV.View = gr;
                gr.Columns.Add(new GridViewColumn { Header = "IDurrd", DisplayMemberBinding = new Binding("IDurrd") });
                gr.Columns.Add(new GridViewColumn { Header = "IDrrd", DisplayMemberBinding = new Binding("IDrrd") });
                gr.Columns.Add(new GridViewColumn { Header = "IDuo", DisplayMemberBinding = new Binding("IDuo") });
                gr.Columns.Add(new GridViewColumn { Header = "IDup", DisplayMemberBinding = new Binding("IDup") });
                gr.Columns.Add(new GridViewColumn { Header = "ID_Project", DisplayMemberBinding = new Binding("ID_Project") });
                gr.Columns.Add(new GridViewColumn { Header = "Fullname", DisplayMemberBinding = new Binding("Fullname") });
                gr.Columns.Add(new GridViewColumn { Header = "AdresUr", DisplayMemberBinding = new Binding("AdresUr") });
                gr.Columns.Add(new GridViewColumn { Header = "Email", DisplayMemberBinding = new Binding("Email") });
                gr.Columns.Add(new GridViewColumn { Header = "IDr", DisplayMemberBinding = new Binding("IDr") });
                gr.Columns.Add(new GridViewColumn { Header = "Namer", DisplayMemberBinding = new Binding("Namer") });
                // The cast needs LV_Urics_Objects.ItemsSource to be exactly an
                // ObservableCollection of UricsObjects, as set by Zapoln_LV_Urics_Objects. Any
                // other collection type throws InvalidCastException. An unset ItemsSource casts to
                // null, and that null is passed on to Get_All_Urics_RRD.
                ObservableCollection<Classes.UricsObjects> Urics_Objects = (ObservableCollection<Classes.UricsObjects>)LV_Urics_Objects.ItemsSource;
                LV.ItemsSource = Get_Urics.Get_All_Urics_RRD(ID_RRD, Urics_Objects);
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }
        #endregion

        #region Заполнение ЛВКонтроля Юрика отвечающего разделу РРД
        /// <summary>
        /// Shows the categories of the single object entry that Get_one_Urics_Objects picks out for
        /// ID_Urics_RRD from the collection already shown in LV_Urics_Objects.
        /// </summary>
        public void Zapoln_LV_RRDCategory(int ID_Urics_RRD)
        {
            try
            {
                // The source collection is read before the list is cleared. It comes from a
                // different control, so clearing LV_RRD_Category does not affect it.
                var UO = (ObservableCollection<Classes.UricsObjects>)LV_Urics_Objects.ItemsSource;
                ListView LV = LV_RRD_Category;
                ClearLV.Clear_LV(LV);
                // If Get_one_Urics_Objects returns null, reading one.IDuo below throws a
                // NullReferenceException, which is reported through the MessageBox.
                var one = Get_Urics.Get_one_Urics_Objects(ID_Urics_RRD, UO);

                GridView gr = new GridView();
                LV.View = gr;
                gr.Columns.Add(new GridViewColumn { Header = "IDuoc", DisplayMemberBinding = new Binding("IDuoc") });
                gr.Columns.Add(new GridViewColumn { Header = "IDuo", DisplayMemberBinding = new Binding("IDuo") });
                gr.Columns.Add(new GridViewColumn { Header = "Nameuoc", DisplayMemberBinding = new Binding("Nameuoc") });
                // Only the IDuo of the matched entry is passed on. The categories are then fetched
                // the same way as in Zapoln_LV_UricsObjectsCategory.
                LV.ItemsSource = Get_Category.Get_UricsObjectsCategory(one.IDuo);
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }
        #endregion

        #region Заполнение LV_Контроля Юрика привязанного к объекту
        /// <summary>
        /// Lists legal entities linked to ID_Object, using the project links currently loaded in
        /// LV_Urics_Projects.
        /// </summary>
        public void Zapoln_LV_Urics_Objects(int ID_Object)
        {
            try
            {
                // Needs LV_Urics_Projects.ItemsSource to be an ObservableCollection of
                // UricsProject. Otherwise the cast throws and the list stays cleared.
                var UP = (ObservableCollection<Classes.UricsProject>)LV_Urics_Projects.ItemsSource;
                ListView LV = LV_Urics_Objects;
                ClearLV.Clear_LV(LV);
                GridView gr = new GridView();
                LV.View = gr;
                gr.Columns.Add(new GridViewColumn { Header = "IDuo", DisplayMemberBinding = new Binding("IDuo") });
                gr.Columns.Add(new GridViewColumn { Header = "IDup", DisplayMemberBinding = new Binding("IDup") });
                gr.Columns.Add(new GridViewColumn { Header = "ID_Project", DisplayMemberBinding = new Binding("ID_Project") });
                gr.Columns.Add(new GridViewColumn { Header = "Fullname", DisplayMemberBinding = new Binding("Fullname") });
                gr.Columns.Add(new GridViewColumn { Header = "AdresUr", DisplayMemberBinding = new Binding("AdresUr") });
                gr.Columns.Add(new GridViewColumn { Header = "Email", DisplayMemberBinding = new Binding("Email") });
                gr.Columns.Add(new GridViewColumn { Header = "IDr", DisplayMemberBinding = new Binding("IDr") });
                gr.Columns.Add(new GridViewColumn { Header = "Namer", DisplayMemberBinding = new Binding("Namer") });

                // The collection set here is the one that Zapoln_LV_Urics_RRD and
                // Zapoln_LV_RRDCategory later cast back, so its runtime type must stay an
                // ObservableCollection of UricsObjects.
                LV.ItemsSource = Get_Urics.Get_Urics_Objects(ID_Object, UP);
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }
        #endregion

        #region Заполнение LV_Контроля Юрика отвечающего за раздел
        /// <summary>
        /// Fills two lists for one object entry: the legal-entity categories in
        /// LV_ObjectsCategory_All and the individual categories in LV_Fizics_Objects_Category.
        /// </summary>
        public void Zapoln_LV_UricsObjectsCategory(int ID_Urics_Objects)
        {
            try
            {
                ClearLV.Clear_LV(LV_ObjectsCategory_All);
                ClearLV.Clear_LV(LV_Fizics_Objects_Category);
                GridView grU = new GridView();
                GridView grF = new GridView();
                LV_ObjectsCategory_All.View = grU;
                // The view grF attached here is replaced when Zapoln_LV_FizicsObjectsCategory runs
                // at the end of this method. That method clears the list again and attaches its
                // own GridView with the same three columns.
                LV_Fizics_Objects_Category.View = grF;
                grU.Columns.Add(new GridViewColumn { Header = "IDuoc", DisplayMemberBinding = new Binding("IDuoc") });
                grU.Columns.Add(new GridViewColumn { Header = "IDuo", DisplayMemberBinding = new Binding("IDuo") });
                grU.Columns.Add(new GridViewColumn { Header = "Nameuoc", DisplayMemberBinding = new Binding("Nameuoc") });
                grF.Columns.Add(new GridViewColumn { Header = "IDuoc", DisplayMemberBinding = new Binding("IDuoc") });
                grF.Columns.Add(new GridViewColumn { Header = "IDuo", DisplayMemberBinding = new Binding("IDuo") });
                grF.Columns.Add(new GridViewColumn { Header = "Nameuoc", DisplayMemberBinding = new Binding("Nameuoc") });

                // Both lists are filled with the same ID_Urics_Objects key but through different
                // queries: Get_UricsObjectsCategory here and Get_FizicsObjectsCategory in the
                // nested call.
                LV_ObjectsCategory_All.ItemsSource = Get_Category.Get_UricsObjectsCategory(ID_Urics_Objects);
                // The nested call has its own try/catch. If it fails, the message is shown there
                // and this method still finishes, so LV_ObjectsCategory_All stays filled.
                Zapoln_LV_FizicsObjectsCategory(ID_Urics_Objects);
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }
        #endregion

        #region Заполнение LV_ Контроля Физика отвечающего за раздел
        /// <summary>
        /// Can be called alone to refresh only LV_Fizics_Objects_Category, without reloading the
        /// legal-entity categories.
        /// </summary>
        public void Zapoln_LV_FizicsObjectsCategory(int ID_Urics_Objects)
        {
            try
            {
                ClearLV.Clear_LV(LV_Fizics_Objects_Category);
                GridView gr = new GridView();
                GridView gr2 = new GridView();
                // The list displays gr2, whose columns bind IDuoc, IDuo and Nameuoc on each
                // returned item.
                LV_Fizics_Objects_Category.View = gr2;
                gr.Columns.Add(new GridViewColumn { Header = "IDuoc", DisplayMemberBinding = new Binding("IDuoc") });
                gr.Columns.Add(new GridViewColumn { Header = "IDuo", DisplayMemberBinding = new Binding("IDuo") });
                gr.Columns.Add(new GridViewColumn { Header = "Nameuoc", DisplayMemberBinding = new Binding("Nameuoc") });
                gr2.Columns.Add(new GridViewColumn { Header = "IDuoc", DisplayMemberBinding = new Binding("IDuoc") });
                gr2.Columns.Add(new GridViewColumn { Header = "IDuo", DisplayMemberBinding = new Binding("IDuo") });
                gr2.Columns.Add(new GridViewColumn { Header = "Nameuoc", DisplayMemberBinding = new Binding("Nameuoc") });

                LV_Fizics_Objects_Category.ItemsSource = Get_Category.Get_FizicsObjectsCategory(ID_Urics_Objects);
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }
        #endregion

        #region заполнение LV_Контроля Физика привязанного к объекту
        /// <summary>
        /// Lists individuals linked to the legal entity selected in LV_Urics_Objects, filtered by
        /// ID_Category. This mirrors Zapoln_LV_Fizics_RRD but keys on a different list's selection.
        /// </summary>
        public void Zapoln_LV_Fizics_Objects(int ID_Category)
        {
            try
            {
                ListView LV = LV_Fizics_Objects;
                ClearLV.Clear_LV(LV);
                GridView gr = new GridView();
                LV.View = gr;

                gr.Columns.Add(new GridViewColumn { Header = "IDfoc", DisplayMemberBinding = new Binding("IDfoc") });
                gr.Columns.Add(new GridViewColumn { Header = "IDuoc", DisplayMemberBinding = new Binding("IDuoc") });
                gr.Columns.Add(new GridViewColumn { Header = "ID_FU", DisplayMemberBinding = new Binding("IDfu") });
                gr.Columns.Add(new GridViewColumn { Header = "ID_UricsProjects", DisplayMemberBinding = new Binding("ID_UricsProject") });
                gr.Columns.Add(new GridViewColumn { Header = "IDd", DisplayMemberBinding = new Binding("IDd") });
                gr.Columns.Add(new GridViewColumn { Header = "IDf", DisplayMemberBinding = new Binding("IDf") });
                gr.Columns.Add(new GridViewColumn { Header = "Surname", DisplayMemberBinding = new Binding("Surnamef") });
                gr.Columns.Add(new GridViewColumn { Header = "Name", DisplayMemberBinding = new Binding("Namef") });
                gr.Columns.Add(new GridViewColumn { Header = "Fathername", DisplayMemberBinding = new Binding("Fathernamef") });
                gr.Columns.Add(new GridViewColumn { Header = "INN", DisplayMemberBinding = new Binding("INNf") });
                gr.Columns.Add(new GridViewColumn { Header = "NRS", DisplayMemberBinding = new Binding("NRSf") });
                gr.Columns.Add(new GridViewColumn { Header = "Named", DisplayMemberBinding = new Binding("Named") });
                gr.Columns.Add(new GridViewColumn { Header = "DateOT", DisplayMemberBinding = new Binding("DateOTfu") });
                gr.Columns.Add(new GridViewColumn { Header = "DateDO", DisplayMemberBinding = new Binding("DateDOfu") });
                // With no row selected in LV_Urics_Objects, uo is null and uo.IDup throws on the
                // next line, so the user sees only the exception message.
                Classes.UricsObjects uo = (Classes.UricsObjects)LV_Urics_Objects.SelectedItem;
                // The category comes from the parameter and the project link comes from the
                // selection. For example, ID_Category 5 with a selected row whose IDup is 12 calls
                // Fizics_Objects(5, 12).
                LV.ItemsSource = Get_Fizic.Fizics_Objects(ID_Category, uo.IDup);
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }
        #endregion

        #region заполнение ListView с данными о физических лицах привязанных к проекту
        /// <summary>
        /// Lists the individuals linked to one legal-entity project link. This call depends only on
        /// its parameter and reads no other control.
        /// </summary>
        public void Zapoln_LV_Fizics_UricsProjects(int ID_UricsProject)
        {
            try
            {
                ListView LV = LV_Fizics_Projects;
                ClearLV.Clear_LV(LV);
                GridView gr = new GridView();
                LV.View = gr;
                gr.Columns.Add(new GridViewColumn { Header = "ID_FU", DisplayMemberBinding = new Binding("IDfu") });
                gr.Columns.Add(new GridViewColumn { Header = "ID_UricsProjects", DisplayMemberBinding = new Binding("ID_UricsProject") });
                gr.Columns.Add(new GridViewColumn { Header = "IDd", DisplayMemberBinding = new Binding("IDd") });
                gr.Columns.Add(new GridViewColumn { Header = "IDf", DisplayMemberBinding = new Binding("IDf") });
                gr.Columns.Add(new GridViewColumn { Header = "Surname", DisplayMemberBinding = new Binding("Surnamef") });
                gr.Columns.Add(new GridViewColumn { Header = "Name", DisplayMemberBinding = new Binding("Namef") });
                gr.Columns.Add(new GridViewColumn { Header = "Fathername", DisplayMemberBinding = new Binding("Fathernamef") });
                gr.Columns.Add(new GridViewColumn { Header = "INN", DisplayMemberBinding = new Binding("INNf") });
                gr.Columns.Add(new GridViewColumn { Header = "NRS", DisplayMemberBinding = new Binding("NRSf") });
                gr.Columns.Add(new GridViewColumn { Header = "Named", DisplayMemberBinding = new Binding("Named") });
                gr.Columns.Add(new GridViewColumn { Header = "DateOT", DisplayMemberBinding = new Binding("DateOTfu") });
                gr.Columns.Add(new GridViewColumn { Header = "DateDO", DisplayMemberBinding = new Binding("DateDOfu") });
                // The twelve columns match the individual fields used by Zapoln_LV_Fizics_Objects,
                // without IDfoc and IDuoc.
                LV.ItemsSource = Get_Fizic.Fizics_UricsProjects(ID_UricsProject);
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }
        #endregion

        #region заполнение ListView с данными о наличии товаров для проверяемого проекта
        /// <summary>
        /// Lists incoming-inspection records for the given rrd value. It combines them with the
        /// passport and certificate collections already loaded in LV_Pasp_All and LV_Sert_All.
        /// </summary>
        public void Zapoln_LV_AVK(int rrd)
        {
            try
            {
                ListView LV = LV_AVK;
                // Both casts run before the list is cleared. A wrong runtime type in either source
                // list throws here, and then LV_AVK is not touched at all.
                ObservableCollection<Classes.Pasp> Pasp = (ObservableCollection<Classes.Pasp>)LV_Pasp_All.ItemsSource;
                ObservableCollection<Classes.Sert> Sert = (ObservableCollection<Classes.Sert>)LV_Sert_All.ItemsSource;
                ClearLV.Clear_LV(LV);
                GridView gr = new GridView();
                LV.View = gr;
                gr.Columns.Add(new GridViewColumn { Header = "IDavk", DisplayMemberBinding = new Binding("IDavk") });
                gr.Columns.Add(new GridViewColumn { Header = "IDm", DisplayMemberBinding = new Binding("IDm") });
                gr.Columns.Add(new GridViewColumn { Header = "RRD", DisplayMemberBinding = new Binding("RRD") });
                gr.Columns.Add(new GridViewColumn { Header = "Dateavk", DisplayMemberBinding = new Binding("Dateavk") });
                gr.Columns.Add(new GridViewColumn { Header = "vavk", DisplayMemberBinding = new Binding("Vavk") });
                // The header EdIzm shows the Nameedizm property. The last three headers are
                // Russian display text bound to Sernomavk, NNavk and Commentaryavk.
                gr.Columns.Add(new GridViewColumn { Header = "EdIzm", DisplayMemberBinding = new Binding("Nameedizm") });
                gr.Columns.Add(new GridViewColumn { Header = "Namem", DisplayMemberBinding = new Binding("Namem") });
                gr.Columns.Add(new GridViewColumn { Header = "Namee", DisplayMemberBinding = new Binding("Namee") });
                gr.Columns.Add(new GridViewColumn { Header = "Nomeravk", DisplayMemberBinding = new Binding("Nomeravk") });
                gr.Columns.Add(new GridViewColumn { Header = "Сер. номер", DisplayMemberBinding = new Binding("Sernomavk") });
                gr.Columns.Add(new GridViewColumn { Header = "Ном. номер", DisplayMemberBinding = new Binding("NNavk") });
                gr.Columns.Add(new GridViewColumn { Header = "Коммент", DisplayMemberBinding = new Binding("Commentaryavk") });
                // Pasp and Sert are passed as read from the other lists. If one of them was never
                // filled, its ItemsSource casts to null and Get_All_AVK_s receives that null.
                LV.ItemsSource = Get_AVK.Get_All_AVK_s(rrd, Pasp, Sert);
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }

        #endregion
        #endregion
    }
}
