/*
 * Fills and edits the sub-lists attached to the work selected in LV_OGR_Select: materials,
 * normatives, approvals, tests, expert reviews, diagrams and a range of dates. Each
 * Zapoln_OGR_SELECT_* method rebuilds a ListView's GridView columns, refills the matching ComboBox
 * from another list view's items, and binds the given collection only for a nonzero ID. Materials
 * are the exception: their combo is filled from LV_AVK by a separate method. Each BT_*_OGR_Click
 * handler reads the chosen ComboBoxItem and either appends a new row with ID 0 or, when the
 * matching My.Perem.*_ID field holds an ID, updates that row and clears the field.
 * BT_Date_OGR_Click turns the two date pickers into a list of checkable days that keeps earlier
 * choices.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using GALLERIO.Classes;
using GALLERIO.Functions;
using static GALLERIO.Functions.GET;

namespace GALLERIO
{
    public partial class MainWindow
    {
        /// <summary>
        /// Prepares the material grid for one work. It does not touch CMB_Mat_OGR, which
        /// Zapoln_OGR_SELECT_Mat_CMB fills. A fresh GridView replaces the view on every call, so
        /// repeated calls never stack duplicate columns.
        /// </summary>
        public void Zapoln_OGR_SELECT_Mat(int ID_OGR_SELECT, ObservableCollection<IspMat> IspMat)
        {
            var ListView = LV_OGR_Select_IspMat;
            ListView.Clear_LV();
            GridView gridView = new GridView();
            ListView.View = gridView;
            // Binding paths are property names on the bound rows. A path that matches no property
            // leaves its cells blank rather than throwing.
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "ID",
                DisplayMemberBinding = new System.Windows.Data.Binding("IDispmat")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "ID_AVK",
                DisplayMemberBinding = new System.Windows.Data.Binding("ID_AVKispmat")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "ID_OGR_SELECT",
                DisplayMemberBinding = new System.Windows.Data.Binding("ID_OGR_SELECTispmat")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "V",
                DisplayMemberBinding = new System.Windows.Data.Binding("Vispmat")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "EdIzm",
                DisplayMemberBinding = new System.Windows.Data.Binding("EdIzmName")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "NameMat",
                DisplayMemberBinding = new System.Windows.Data.Binding("NameMatispmat")
            });
            // With ID 0 no collection is bound here. The click handlers read their list back from
            // ItemsSource, so they rely on a nonzero ID having been passed.
            if (ID_OGR_SELECT == 0)
            {
            }
            else
            {
                // The caller's collection object itself is bound, so rows added through
                // ItemsSource by BT_Mat_OGR_Click land in that same collection.
                ListView.ItemsSource = IspMat;
            }
        }
        /// <summary>
        /// Precondition: LV_AVK must already have an ObservableCollection&lt;AVK&gt; as its
        /// ItemsSource. The cast on the next line fails on any other type, and a null source makes
        /// the foreach throw.
        /// </summary>
        public void Zapoln_OGR_SELECT_Mat_CMB()
        {
            var ObserversAVK = (ObservableCollection<AVK>)LV_AVK.ItemsSource;
            CMB_Mat_OGR.Items.Clear();
            foreach (var item in ObserversAVK)
            {
                ComboBoxItem comboBoxItem = new ComboBoxItem();
                // For example, Namem "X", Namee "Y", Vavk 5 and Nameedizm "kg" give the text "X
                // (Y) (5 kg)".
                comboBoxItem.Content = item.Namem + " (" + item.Namee + ") (" + item.Vavk.ToString() + " " + item.Nameedizm + ")";
                // The name takes the form "ID_42". BT_Mat_OGR_Click parses the ID back out of this
                // name instead of reading it from Tag. The prefix also makes the name start with a
                // letter, which WPF requires of element names.
                comboBoxItem.Name = "ID_" + item.IDavk.ToString();
                // Tag keeps the AVK itself so the click handler can copy its name and unit fields
                // into a new row.
                comboBoxItem.Tag = item;
                CMB_Mat_OGR.Items.Add(comboBoxItem);
            }
        }
        /// <summary>
        /// Prepares the normative grid and rebuilds CMB_Norm_OGR from the items LV_Normativ_All
        /// currently shows. Reading Items rather than a source collection means the choices follow
        /// that list's current view.
        /// </summary>
        public void Zapoln_OGR_SELECT_Norm(int ID_OGR_SELECT, ObservableCollection<IspNorm> IspNorm)
        {
            var ListView = LV_OGR_Select_IspNorm;
            ListView.Clear_LV();
            CMB_Norm_OGR.Items.Clear();
            foreach (var item in LV_Normativ_All.Items)
            {
                // A direct cast: every item in LV_Normativ_All must be a Normativ, or an
                // InvalidCastException stops the refill part-way.
                var norm = (Normativ)item;
                ComboBoxItem comboBoxItem = new ComboBoxItem();
                comboBoxItem.Content = norm.Shifrn + " " + norm.Opisanien;
                comboBoxItem.Tag = norm;
                // The name is set for consistency; BT_Norm_OGR_Click takes the ID from the
                // Normativ in Tag instead.
                comboBoxItem.Name = "ID_" + norm.IDn.ToString();
                CMB_Norm_OGR.Items.Add(comboBoxItem);
            }
            // Only the caption is reset here. My.Perem.IspNorm_ID is left as it is, and the click
            // handler decides between add and edit from that field, not from the caption.
            BT_Norm_OGR.Content = "Добавить";
            GridView gridView = new GridView();
            ListView.View = gridView;
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "ID",
                DisplayMemberBinding = new System.Windows.Data.Binding("IDispnorm")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "ID_Norm",
                DisplayMemberBinding = new System.Windows.Data.Binding("ID_Normispnorm")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "ID_OGR_SELECT",
                DisplayMemberBinding = new System.Windows.Data.Binding("ID_OGR_SELECTispnorm")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "Shifr",
                DisplayMemberBinding = new System.Windows.Data.Binding("Shifrispnorm")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "Opisanie",
                DisplayMemberBinding = new System.Windows.Data.Binding("Opisanieispnorm")
            });
            // Same rule as for materials: ID 0 leaves no collection bound for BT_Norm_OGR_Click to
            // add to.
            if (ID_OGR_SELECT == 0)
            {
            }
            else
            {
                ListView.ItemsSource = IspNorm;
            }
        }
        /// <summary>
        /// Prepares the approval grid and rebuilds CMB_Sogl_OGR from LV_RazdelSoglasovanie. The
        /// combo text joins the name and number with a space.
        /// </summary>
        public void Zapoln_OGR_SELECT_Sogl(int ID_OGR_SELECT, ObservableCollection<IspSogl> IspSogl)
        {
            var ListView = LV_OGR_Select_IspSogl;
            ListView.Clear_LV();
            ComboBox cb=CMB_Sogl_OGR;
            cb.Items.Clear();
            foreach(var item in LV_RazdelSoglasovanie.Items)
            {
                // Every item in LV_RazdelSoglasovanie must be a Soglasovanie for this cast to
                // succeed.
                var sogl = (Soglasovanie)item;
                ComboBoxItem comboBoxItem = new ComboBoxItem();
                comboBoxItem.Content = sogl.Namesogl + " " + sogl.Nomersogl;
                comboBoxItem.Tag = sogl;
                comboBoxItem.Name = "ID_" + sogl.IDsogl.ToString();
                cb.Items.Add(comboBoxItem);
            }
            // As in the normative method, only the caption is reset; My.Perem.IspSogl_ID keeps its
            // value.
            BT_Sogl_OGR.Content = "Добавить";
            GridView gridView = new GridView();
            ListView.View = gridView;
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "ID",
                DisplayMemberBinding = new System.Windows.Data.Binding("IDispsogl")
            });
            // The header text is shared with the normative grid, but the value shown is the
            // approval ID from ID_Soglispsogl.
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "ID_Norm",
                DisplayMemberBinding = new System.Windows.Data.Binding("ID_Soglispsogl")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "ID_OGR_SELECT",
                DisplayMemberBinding = new System.Windows.Data.Binding("ID_OGR_SELECTispsogl")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "Name",
                DisplayMemberBinding = new System.Windows.Data.Binding("Nameispsogl")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "Nomer",
                DisplayMemberBinding = new System.Windows.Data.Binding("Nomerispsogl")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "Data",
                DisplayMemberBinding = new System.Windows.Data.Binding("Dataispsogl")
            });
            // ID 0 leaves the approval list unbound, and BT_Sogl_OGR_Click depends on this
            // binding.
            if (ID_OGR_SELECT == 0)
            {
            }
            else
            {
                ListView.ItemsSource = IspSogl;
            }
        }
        /// <summary>
        /// Tests list.
        /// </summary>
        public void Zapoln_OGR_SELECT_Ispit(int ID_OGR_SELECT, ObservableCollection<IspIspit> IspIspit)
        {
            // Builds the test grid the same way. Its combo is filled from LV_RazdelIspitanie, and
            // each item's Tag holds the Ispitanie itself.
            var ListView = LV_OGR_Select_IspIspit;
            ListView.Clear_LV();
            ComboBox cb = CMB_Ispit_OGR;
            cb.Items.Clear();
            foreach (var item in LV_RazdelIspitanie.Items)
            {
                var isp = (Ispitanie)item;
                ComboBoxItem comboBoxItem = new ComboBoxItem();
                comboBoxItem.Content = isp.Nameispitanie + " " + isp.Nomerispitanie;
                comboBoxItem.Tag = isp;
                comboBoxItem.Name = "ID_" + isp.IDispitanie.ToString();
                cb.Items.Add(comboBoxItem);
            }
            // My.Perem.IspIspit_ID is not cleared here, so a pending edit survives a refill even
            // though the caption shows the add caption.
            BT_Ispit_OGR.Content = "Добавить";
            GridView gridView = new GridView();
            ListView.View = gridView;
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "ID",
                DisplayMemberBinding = new System.Windows.Data.Binding("IDispispit")
            });
            // The column shows the test's own ID from ID_Ispitispispit under the shared header
            // text.
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "ID_Norm",
                DisplayMemberBinding = new System.Windows.Data.Binding("ID_Ispitispispit")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "ID_OGR_SELECT",
                DisplayMemberBinding = new System.Windows.Data.Binding("ID_OGR_SELECTispispit")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "Name",
                DisplayMemberBinding = new System.Windows.Data.Binding("Nameispispit")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "Nomer",
                DisplayMemberBinding = new System.Windows.Data.Binding("Nomerispispit")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "Data",
                DisplayMemberBinding = new System.Windows.Data.Binding("Dataispispit")
            });
            // For ID 0 the grid stays empty and unbound.
            if (ID_OGR_SELECT == 0)
            {
            }
            else
            {
                ListView.ItemsSource = IspIspit;
            }
        }
        /// <summary>
        /// Expert reviews list.
        /// </summary>
        public void Zapoln_OGR_SELECT_Expert(int ID_OGR_SELECT, ObservableCollection<IspExpert> IspExpert)
        {
            // Builds the expert review grid. Its combo is filled from LV_RazdelExpertiza, with
            // text made of the name and number.
            var ListView = LV_OGR_Select_IspExpert;
            ListView.Clear_LV();
            ComboBox cb = CMB_Expert_OGR;
            cb.Items.Clear();
            foreach (var item in LV_RazdelExpertiza.Items)
            {
                var expert = (Expertiza)item;
                ComboBoxItem comboBoxItem = new ComboBoxItem();
                comboBoxItem.Content = expert.Nameexpert + " " + expert.Nomerexpert;
                comboBoxItem.Tag = expert;
                comboBoxItem.Name = "ID_" + expert.IDexpert.ToString();
                cb.Items.Add(comboBoxItem);
            }
            // Only the caption is reset; the edit target in My.Perem.IspExpert_ID is kept.
            BT_Expert_OGR.Content = "Добавить";
            GridView gridView = new GridView();
            ListView.View = gridView;
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "ID",
                DisplayMemberBinding = new System.Windows.Data.Binding("IDispexpert")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "ID_Norm",
                DisplayMemberBinding = new System.Windows.Data.Binding("ID_Expertispexpert")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "ID_OGR_SELECT",
                DisplayMemberBinding = new System.Windows.Data.Binding("ID_OGR_SELECTispexpert")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "Name",
                DisplayMemberBinding = new System.Windows.Data.Binding("Nameispexpert")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "Nomer",
                DisplayMemberBinding = new System.Windows.Data.Binding("Nomerispexpert")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "Data",
                DisplayMemberBinding = new System.Windows.Data.Binding("Dataispexpert")
            });
            // For ID 0 no collection is bound, so BT_Expert_OGR_Click has no list to work on.
            if (ID_OGR_SELECT == 0)
            {
            }
            else
            {
                ListView.ItemsSource = IspExpert;
            }
        }
        /// <summary>
        /// Diagrams list.
        /// </summary>
        public void Zapoln_OGR_SELECT_Shem(int ID_OGR_SELECT, ObservableCollection<IspShema> IspShema)
        {
            // Builds the diagram grid. Unlike the other sections, it has an extra Na column, and
            // its combo text joins Nameshem with Nashem rather than with a number.
            var ListView = LV_OGR_Select_IspShem;
            ListView.Clear_LV();
            ComboBox cb = CMB_Shema_OGR;
            cb.Items.Clear();
            foreach (var item in LV_RazdelShema.Items)
            {
                var shema = (Shema)item;
                ComboBoxItem comboBoxItem = new ComboBoxItem();
                comboBoxItem.Content = shema.Nameshem + " " + shema.Nashem;
                comboBoxItem.Tag = shema;
                comboBoxItem.Name = "ID_" + shema.IDshem.ToString();
                cb.Items.Add(comboBoxItem);
            }
            // The button reset here is BT_Shema_OGR, the same one BT_Shem_OGR_Click resets after
            // an edit.
            BT_Shema_OGR.Content = "Добавить";
            GridView gridView = new GridView();
            ListView.View = gridView;
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "ID",
                DisplayMemberBinding = new System.Windows.Data.Binding("IDispshema")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "ID_Norm",
                DisplayMemberBinding = new System.Windows.Data.Binding("ID_Shemaispshema")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "ID_OGR_SELECT",
                DisplayMemberBinding = new System.Windows.Data.Binding("ID_OGR_SELECTispshema")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "Name",
                DisplayMemberBinding = new System.Windows.Data.Binding("Nameispshema")
            });
            // The Na column shows Naispshema, which BT_Shem_OGR_Click copies from the diagram's
            // Nashem.
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "Na",
                DisplayMemberBinding = new System.Windows.Data.Binding("Naispshema")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "Nomer",
                DisplayMemberBinding = new System.Windows.Data.Binding("Nomerispshema")
            });
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "Data",
                DisplayMemberBinding = new System.Windows.Data.Binding("Dataispshema")
            });
            // For ID 0 the diagram list stays unbound.
            if (ID_OGR_SELECT == 0)
            {
            }
            else
            {
                ListView.ItemsSource = IspShema;
            }
        }

        /// <summary>
        /// Adds a material row to, or edits one in, the selected work's list. The entered quantity
        /// is parsed before the combo choice is checked, so a bad quantity returns before any other
        /// input is read.
        /// </summary>
        private void BT_Mat_OGR_Click(object sender, RoutedEventArgs e)
        {
            // With no work selected nothing changes, and the tab colour stays as it is.
            if (LV_OGR_Select.SelectedItem == null) return;
            var u = (OGR_SELECT)LV_OGR_Select.SelectedItem;
            // IDzogr becomes the owner ID written into every new row.
            int ID_ZOGR = u.IDzogr;
            var ListView = LV_OGR_Select_IspMat;
            // The list was bound when the work was selected: stored and newly added works both
            // carry their IDs and lists.
            var Spisok = (ObservableCollection<IspMat>)ListView.ItemsSource;
            // A quantity that does not parse as a double, empty text included, returns here.
            if (!double.TryParse(TB_Mat_OGR.Text, out double V))
            {
                return;
            }
            // With nothing chosen in the combo the handler returns, and neither the list nor the
            // edit mode changes.
            var o = (ComboBoxItem)CMB_Mat_OGR.SelectedValue; if (o == null) return;
            var avk = (AVK)o.Tag;
            // Substring(3) strips the three-character "ID_" prefix: "ID_42" becomes "42" and then
            // 42. A name without that pattern makes int.Parse throw.
            var ID_AVK = int.Parse(o.Name.Substring(3, o.Name.Length - 3));
            // An ID of 0 means add mode: the row is appended with ID 0.
            if (My.Perem.IspMat_ID == 0)
            {
                // The row name joins Namem and Namee with a space, unlike the combo text, which
                // wraps Namee in brackets.
                Spisok.Add(new IspMat { IDispmat = 0, ID_AVKispmat = ID_AVK, ID_OGR_SELECTispmat = ID_ZOGR, Vispmat = V, NameMatispmat = avk.Namem + " " + avk.Namee, EdIzmName = avk.Nameedizm });
            }
            // This is a second if, not an else, so a negative IspMat_ID matches neither branch.
            // Nothing is added or changed, but the tab is still coloured below. Because the add
            // check ran first, resetting the ID to 0 inside this branch cannot trigger an add in
            // the same click.
            if (My.Perem.IspMat_ID > 0)
            {
                // Looks up the row with the stored ID in the bound list itself, so changes made to
                // it appear in the same collection the grid shows.
                var Spis = Get_Material.Get_one_IspMat(My.Perem.IspMat_ID, Spisok);
                // If the row is not found, the handler returns before clearing IspMat_ID. Edit
                // mode and its caption remain, and the tab colour is not changed.
                if (Spis == null) return;
                Spis.Vispmat = V;
                Spis.ID_AVKispmat = ID_AVK;
                Spis.NameMatispmat = avk.Namem + " " + avk.Namee;
                Spis.EdIzmName = avk.Nameedizm;
                // Clearing the field returns the next click to add mode.
                My.Perem.IspMat_ID = 0;
                BT_Mat_OGR.Content = "Добавить";
            }
            // The Mat element is coloured IndianRed whenever an add or edit path gets this far.
            Mat.Background = Brushes.IndianRed;
        }
        /// <summary>
        /// Handles normatives like materials, but with no quantity. The ID comes from the Normativ
        /// in Tag rather than from the item name.
        /// </summary>
        private void BT_Norm_OGR_Click(object sender, RoutedEventArgs e)
        {
            if (LV_OGR_Select.SelectedItem == null) return;
            var u = (OGR_SELECT)LV_OGR_Select.SelectedItem;
            int ID_ZOGR = u.IDzogr;
            var ListView = LV_OGR_Select_IspNorm;
            var Spisok = (ObservableCollection<IspNorm>)ListView.ItemsSource;
            var o = (ComboBoxItem)CMB_Norm_OGR.SelectedValue; if (o == null) return;
            var norm = (Normativ)o.Tag;
            var ID_Norm = norm.IDn;
            // Here the else covers every nonzero ID, negative values included. So any non-zero
            // IspNorm_ID attempts an edit, unlike the two separate checks in the material handler.
            if (My.Perem.IspNorm_ID == 0)
            {
                Spisok.Add(new IspNorm { IDispnorm = 0, ID_Normispnorm = ID_Norm, ID_OGR_SELECTispnorm = ID_ZOGR, Shifrispnorm = norm.Shifrn, Opisanieispnorm = norm.Opisanien });
            }
            else
            {
                // A missing row returns early and leaves IspNorm_ID set, so the following click
                // tries the same edit again.
                var Spis = Get_Normativ.Get_one_IspNorm(My.Perem.IspNorm_ID, Spisok);
                if (Spis == null) return;
                Spis.ID_Normispnorm = ID_Norm;
                Spis.Shifrispnorm = norm.Shifrn;
                Spis.Opisanieispnorm = norm.Opisanien;
                My.Perem.IspNorm_ID = 0;
                BT_Norm_OGR.Content = "Добавить";
            }
            // The Norm tab is coloured only after a successful add or edit.
            Norm.Background = Brushes.IndianRed;
        }
        /// <summary>
        /// Adds or edits an approval row. Name, number, date and files are copied from the chosen
        /// Soglasovanie at click time.
        /// </summary>
        private void BT_Sogl_OGR_Click(object sender, RoutedEventArgs e)
        {
            if (LV_OGR_Select.SelectedItem == null) return;
            var u = (OGR_SELECT)LV_OGR_Select.SelectedItem;
            int ID_ZOGR = u.IDzogr;
            var ListView = LV_OGR_Select_IspSogl;
            var Spisok = (ObservableCollection<IspSogl>)ListView.ItemsSource;
            var o = (ComboBoxItem)CMB_Sogl_OGR.SelectedValue; if (o == null) return;
            var sogl = (Soglasovanie)o.Tag;
            var ID_Sogl = sogl.IDsogl;
            if (My.Perem.IspSogl_ID == 0)
            {
                // New rows carry ID 0 and the selected work's ID, which is the same pattern used
                // by every section.
                Spisok.Add(new IspSogl { IDispsogl = 0, 
                    ID_Soglispsogl = ID_Sogl, 
                    ID_OGR_SELECTispsogl = ID_ZOGR, 
                    Nameispsogl = sogl.Namesogl, 
                    Nomerispsogl = sogl.Nomersogl, 
                    Dataispsogl = sogl.Datasogl,
                    Filesispsogl=sogl.Filessogl});
            }
            else
            {
                // The update writes every copied field, not just the ID, so the row shows the
                // newly chosen approval in full.
                var Spis = Get_Sogl.Get_one_IspSogl(My.Perem.IspSogl_ID, Spisok);
                if (Spis == null) return;
                Spis.ID_Soglispsogl = ID_Sogl;
                Spis.Nameispsogl = sogl.Namesogl;
                Spis.Nomerispsogl = sogl.Nomersogl;
                Spis.Dataispsogl = sogl.Datasogl;
                Spis.Filesispsogl = sogl.Filessogl;
                My.Perem.IspSogl_ID = 0;
                BT_Sogl_OGR.Content = "Добавить";
            }
            // The Sogl tab is coloured after either path completes.
            Sogl.Background = Brushes.IndianRed;
        }
        /// <summary>
        /// Adds or edits a diagram row, copying Nashem into the extra Na field that only diagrams
        /// have.
        /// </summary>
        private void BT_Shem_OGR_Click(object sender, RoutedEventArgs e)
        {
            if (LV_OGR_Select.SelectedItem == null) return;
            var u = (OGR_SELECT)LV_OGR_Select.SelectedItem;
            int ID_ZOGR = u.IDzogr;
            var ListView = LV_OGR_Select_IspShem;
            var Spisok = (ObservableCollection<IspShema>)ListView.ItemsSource;
            var o = (ComboBoxItem)CMB_Shema_OGR.SelectedValue; if (o == null) return;
            var shema = (Shema)o.Tag;
            var ID_Shema = shema.IDshem;
            if (My.Perem.IspShem_ID == 0)
            {
                Spisok.Add(new IspShema
                {
                    IDispshema = 0,
                    ID_Shemaispshema = ID_Shema,
                    ID_OGR_SELECTispshema = ID_ZOGR,
                    Nameispshema = shema.Nameshem,
                    Naispshema = shema.Nashem,
                    Nomerispshema = shema.Nomershem,
                    Dataispshema = shema.Datashem,
                    Filesispshema = shema.Filesshem
                });
            }
            else
            {
                // If no row in the bound list has IspShem_ID, the handler returns with edit mode
                // still set.
                var Spis = Get_Shema.Get_one_IspShema(My.Perem.IspShem_ID, Spisok);
                if (Spis == null) return;
                Spis.ID_Shemaispshema = ID_Shema;
                Spis.Nameispshema = shema.Nameshem;
                Spis.Naispshema = shema.Nashem;
                Spis.Nomerispshema = shema.Nomershem;
                Spis.Dataispshema = shema.Datashem;
                Spis.Filesispshema = shema.Filesshem;
                My.Perem.IspShem_ID = 0;
                // The reset caption belongs to BT_Shema_OGR, which is the button this handler's
                // section uses.
                BT_Shema_OGR.Content = "Добавить";
            }
            Shem.Background = Brushes.IndianRed;
        }
        /// <summary>
        /// Adds or edits an expert review row in the same way, copying the name, number, date and
        /// files from the chosen Expertiza.
        /// </summary>
        private void BT_Expert_OGR_Click(object sender, RoutedEventArgs e)
        {
            if (LV_OGR_Select.SelectedItem == null) return;
            var u = (OGR_SELECT)LV_OGR_Select.SelectedItem;
            int ID_ZOGR = u.IDzogr;
            var ListView = LV_OGR_Select_IspExpert;
            var Spisok = (ObservableCollection<IspExpert>)ListView.ItemsSource;
            var o = (ComboBoxItem)CMB_Expert_OGR.SelectedValue; if (o == null) return;
            var expert = (Expertiza)o.Tag;
            var ID_Expert = expert.IDexpert;
            if (My.Perem.IspExpert_ID == 0)
            {
                Spisok.Add(new IspExpert
                {
                    IDispexpert = 0,
                    ID_Expertispexpert = ID_Expert,
                    ID_OGR_SELECTispexpert = ID_ZOGR,
                    Nameispexpert = expert.Nameexpert,
                    Nomerispexpert = expert.Nomerexpert,
                    Dataispexpert = expert.Dataexpert,
                    Filesispexpert=expert.Filesexpert
                });
            }
            else
            {
                // A row not found in the list ends the click without clearing IspExpert_ID.
                var Spis = Get_Expert.Get_one_IspExpert(My.Perem.IspExpert_ID, Spisok);
                if (Spis == null) return;
                Spis.ID_Expertispexpert = ID_Expert;
                Spis.Nameispexpert = expert.Nameexpert;
                Spis.Nomerispexpert = expert.Nomerexpert;
                Spis.Dataispexpert = expert.Dataexpert;
                Spis.Filesispexpert = expert.Filesexpert;
                My.Perem.IspExpert_ID = 0;
                BT_Expert_OGR.Content = "Добавить";
            }
            Expert.Background = Brushes.IndianRed;
        }
        /// <summary>
        /// Adds or edits a test row. The test's Fileispitanie is stored in the row's Filesispispit.
        /// </summary>
        private void BT_Ispit_OGR_Click(object sender, RoutedEventArgs e)
        {
            if (LV_OGR_Select.SelectedItem == null) return;
            var u = (OGR_SELECT)LV_OGR_Select.SelectedItem;
            int ID_ZOGR = u.IDzogr;
            var ListView = LV_OGR_Select_IspIspit;
            var Spisok = (ObservableCollection<IspIspit>)ListView.ItemsSource;
            var o = (ComboBoxItem)CMB_Ispit_OGR.SelectedValue; if (o == null) return;
            var ispit = (Ispitanie)o.Tag;
            var ID_Ispit = ispit.IDispitanie;
            if (My.Perem.IspIspit_ID == 0)
            {
                Spisok.Add(new IspIspit
                {
                    IDispispit = 0,
                    ID_Ispitispispit = ID_Ispit,
                    ID_OGR_SELECTispispit = ID_ZOGR,
                    Nameispispit = ispit.Nameispitanie,
                    Nomerispispit = ispit.Nomerispitanie,
                    Dataispispit = ispit.Dataispitanie,
                    Filesispispit=ispit.Fileispitanie
                });
            }
            else
            {
                // A missing row returns early, so IspIspit_ID and the edit caption stay as they
                // were.
                var Spis = Get_Ispit.Get_one_IspIspit(My.Perem.IspIspit_ID, Spisok);
                if (Spis == null) return;
                Spis.ID_Ispitispispit = ID_Ispit;
                Spis.Nameispispit = ispit.Nameispitanie;
                Spis.Nomerispispit = ispit.Nomerispitanie;
                Spis.Dataispispit = ispit.Dataispitanie;
                Spis.Filesispispit = ispit.Fileispitanie;
                My.Perem.IspIspit_ID = 0;
                BT_Ispit_OGR.Content = "Добавить";
            }
            Ispit.Background = Brushes.IndianRed;
        }
        /// <summary>
        /// Rebuilds LB_Dates as one entry per day from DP_Start to DP_Stop, both ends included. It
        /// keeps the check state of days that were already listed. Both pickers must hold a date,
        /// because SelectedDate.Value throws InvalidOperationException when it is null.
        /// </summary>
        private void BT_Date_OGR_Click(object sender, RoutedEventArgs e)
        {
            ListBox LB = LB_Dates;
            // With no list bound yet, an empty collection stands in. Its count of 0 skips both the
            // early return and the merge.
            var Spisok = (ObservableCollection<DateWithChoiceVM>)LB.ItemsSource ?? new ObservableCollection<DateWithChoiceVM>();
            ObservableCollection<DateWithChoiceVM> NewSpisok = new ObservableCollection<DateWithChoiceVM>();
            // Compares the pickers' text with the ToString results of the first and last entries.
            // When both match, the existing list and its checks are kept unchanged.
            if (Spisok.Count > 0 && DP_Start.SelectedDate.ToString() == Spisok.First().ToString() && DP_Stop.SelectedDate.ToString() == Spisok.Last().ToString()) { return; }
            // The start day always comes first and is always selected. Values use
            // ToShortDateString, so they follow the current culture's short date format.
            NewSpisok.Add(new DateWithChoiceVM { Value = DP_Start.SelectedDate.Value.ToShortDateString(), IsSelected = true });
            // The loop adds only the days strictly between the two dates. For a start of day 1 and
            // a stop of day 4 it adds days 2 and 3; the stop day is appended later, giving 4
            // entries. If the stop is before the start, the loop adds nothing.
            for (var i = DP_Start.SelectedDate.Value.AddDays(1); i < DP_Stop.SelectedDate.Value; i = i.AddDays(1))
            {
                NewSpisok.Add(new DateWithChoiceVM { Value = i.ToShortDateString(), IsSelected = false });
            }
            if (Spisok.Count > 0)
            {
                foreach (var item in NewSpisok)
                {
                    // Skips the first entry, the start day, so it keeps IsSelected true whatever
                    // the old list said.
                    if (NewSpisok.IndexOf(item) == 0) { continue; }
                    foreach (var oldItem in Spisok)
                    {
                        // Days are matched by their short date text, and the first matching old
                        // entry wins because of the break. A day absent from the old list stays
                        // unselected.
                        if(item.Value == oldItem.Value)
                        {
                            item.IsSelected = oldItem.IsSelected;
                            break;
                        }
                    }
                }
            }
            // The stop day is appended after the merge, so it is always selected too, unless it is
            // the start day itself.
            if (DP_Stop.SelectedDate.Value.Date != DP_Start.SelectedDate.Value.Date)
            {
                // If the stop date is before the start date, this entry follows the start entry,
                // so the list has two days in reverse order.
                NewSpisok.Add(new DateWithChoiceVM { Value = DP_Stop.SelectedDate.Value.ToShortDateString(), IsSelected = true });
            }
            // A new collection is assigned instead of editing the old one, so the ListBox shows the
            // new range at once; ZapisatDannieRabota reads it back as ObservableCollection.
            LB.ItemsSource = NewSpisok;
            // The Date element is coloured IndianRed after every rebuild that passed the early
            // return.
            Date.Background = Brushes.IndianRed;
        }
    }
}
