/*
 * Switches one shared GALLERIO.Page1 editor between record kinds by showing, captioning and sizing
 * a fixed pool of labels, text boxes, combo boxes, date pickers, check boxes, a list view and a
 * button. Each layout method first calls Page1_Clear to collapse the pool. It then shows only the
 * fields its kind needs and sets their captions, Size_TB_* values, tab order and the window
 * Height. Most layouts also fill combo boxes from lists the main window has already loaded, and
 * each item carries its record ID in its Name as "ID_" plus the number. Page1_AVK and Page1_Rabota
 * replace page1.DS with a fresh DataSet named "0". The passport and certificate picking layouts
 * parse that name as a number and read its Soot_Docs table, so they need a DataSet like the one
 * Page1_AVK builds to be in place first.
 */
using GALLERIO.Classes;
using RedBdAccess;
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using Functions=GALLERIO.Functions;
using System.Collections.ObjectModel;

namespace My
{
    public static class page1_
    {
        /// <summary>
        /// This resets visibility on every field, and tab order on most of them, to the collapsed
        /// state (hidden, taking no space) with TabIndex 9. Every layout method calls it first so nothing from the previous
        /// record kind stays on screen.
        /// </summary>
        public static void Page1_Clear(GALLERIO.Page1 page1)
        {
            // Only Visibility and TabIndex are reset here. Items, Text, Content, IsReadOnly,
            // ContextMenu, Margin, IsChecked and SelectedDate keep whatever an earlier layout gave
            // them. A layout that needs a fresh value for any of these must set it itself. The
            // labels, TB_001 to TB_012 and BT_1 also keep their earlier tab index.
            page1.LB_ShortName.Visibility = Visibility.Collapsed;
            page1.LB_LongName.Visibility = Visibility.Collapsed;
            page1.LB_LongName_Second.Visibility = Visibility.Collapsed;
            page1.LB_001.Visibility = Visibility.Collapsed;
            page1.LB_002.Visibility = Visibility.Collapsed;
            page1.LB_003.Visibility = Visibility.Collapsed;
            page1.LB_004.Visibility = Visibility.Collapsed;
            page1.LB_005.Visibility = Visibility.Collapsed;
            page1.LB_006.Visibility = Visibility.Collapsed;
            page1.LB_007.Visibility = Visibility.Collapsed;
            page1.LB_008.Visibility = Visibility.Collapsed;
            page1.LB_009.Visibility = Visibility.Collapsed;
            page1.LB_010.Visibility = Visibility.Collapsed;
            page1.LB_011.Visibility = Visibility.Collapsed;
            page1.LB_012.Visibility = Visibility.Collapsed;
            page1.TB_Long.Visibility = Visibility.Collapsed;
            // Every layout hands out its own indices starting from 0, so this shared 9 only
            // overwrites an order left by an earlier layout. Collapsed controls are skipped by
            // keyboard navigation, so the value matters only for controls that a layout shows
            // without giving them an index.
            page1.TB_Long.TabIndex = 9;
            page1.TB_Short_Second.Visibility = Visibility.Collapsed;
            page1.TB_Short_Second.TabIndex = 9;
            page1.TB_Long_Second.Visibility = Visibility.Collapsed;
            page1.TB_Long_Second.TabIndex = 9;
            page1.TB_Short.Visibility = Visibility.Collapsed;
            page1.TB_Short.TabIndex = 9;
            page1.TB_001.Visibility = Visibility.Collapsed;
            page1.TB_002.Visibility = Visibility.Collapsed;
            page1.TB_003.Visibility = Visibility.Collapsed;
            page1.TB_004.Visibility = Visibility.Collapsed;
            page1.TB_005.Visibility = Visibility.Collapsed;
            page1.TB_006.Visibility = Visibility.Collapsed;
            page1.TB_007.Visibility = Visibility.Collapsed;
            page1.TB_008.Visibility = Visibility.Collapsed;
            page1.TB_009.Visibility = Visibility.Collapsed;
            page1.TB_010.Visibility = Visibility.Collapsed;
            page1.TB_011.Visibility = Visibility.Collapsed;
            page1.TB_012.Visibility = Visibility.Collapsed;
            page1.CB_1.Visibility = Visibility.Collapsed;
            page1.CB_1.TabIndex = 9;
            page1.CB_2.Visibility = Visibility.Collapsed;
            page1.CB_2.TabIndex = 9;
            page1.CB_3.Visibility = Visibility.Collapsed;
            page1.CB_3.TabIndex = 9;
            page1.CB_4.Visibility = Visibility.Collapsed;
            page1.CB_4.TabIndex = 9;
            page1.CB_5.Visibility = Visibility.Collapsed;
            page1.CB_5.TabIndex = 9;
            page1.CB_6.Visibility = Visibility.Collapsed;
            page1.CB_6.TabIndex = 9;
            page1.DP_00.Visibility = Visibility.Collapsed;
            page1.DP_00.TabIndex = 9;
            page1.DP_01.Visibility = Visibility.Collapsed;
            page1.DP_01.TabIndex = 9;
            page1.DP_02.Visibility = Visibility.Collapsed;
            page1.DP_02.TabIndex = 9;
            page1.CHB_01.Visibility = Visibility.Collapsed;
            page1.CHB_01.TabIndex = 9;
            page1.CHB_02.Visibility = Visibility.Collapsed;
            page1.CHB_02.TabIndex = 9;
            page1.CHB_03.Visibility = Visibility.Collapsed;
            page1.CHB_03.TabIndex = 9;
            page1.LV_001.Visibility = Visibility.Collapsed;
            page1.LV_001.TabIndex = 9;
            // BT_1 is hidden but keeps its Content and Margin. Each layout that shows it sets
            // Content again. The Margin set by Page1_Shablon is not reset, though, so it stays on
            // the button in later layouts.
            page1.BT_1.Visibility = Visibility.Collapsed;
        }

        public static void Page1_Projects(GALLERIO.Page1 page1)
        {
            // Short name and full name only. Size_TB_short matches the 5 characters promised in
            // the caption. No TabIndex or focus is set, so both boxes keep the 9 from Page1_Clear,
            // and keyboard order between them falls back to their order in the page.
            Page1_Clear(page1);
            page1.TB_Long.Visibility = Visibility.Visible;
            page1.TB_Short.Visibility = Visibility.Visible;
            page1.LB_ShortName.Content = "Короткое наименование (5 символов)";
            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.Size_TB_short = 5;
            page1.LB_LongName.Content = "Полное наименование";
            page1.LB_LongName.Visibility = Visibility.Visible;
            // Height is fitted to the rows made visible. Across this class it ranges from 100 for
            // a single field to 477 for the material form.
            page1.Height = 200;
        }

        public static void Page1_Objects(GALLERIO.Page1 page1)
        {
            // Same fields, captions, limit and height as Page1_Projects, set in a slightly
            // different order.
            Page1_Clear(page1);
            page1.TB_Short.Visibility = Visibility.Visible;
            page1.TB_Long.Visibility = Visibility.Visible;
            page1.Size_TB_short = 5;
            page1.LB_ShortName.Content = "Короткое наименование (5 символов)";
            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.LB_LongName.Content = "Полное наименование";
            page1.LB_LongName.Visibility = Visibility.Visible;
            page1.Height = 200;
        }

        public static void Page1_Razdels(GALLERIO.Page1 page1)
        {
            // Same fields, captions, limit and height as Page1_Projects and Page1_Objects.
            Page1_Clear(page1);
            page1.TB_Short.Visibility = Visibility.Visible;
            page1.TB_Long.Visibility = Visibility.Visible;
            page1.Size_TB_short = 5;
            page1.LB_ShortName.Content = "Короткое наименование (5 символов)";
            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.LB_LongName.Content = "Полное наименование";
            page1.LB_LongName.Visibility = Visibility.Visible;
            page1.Height = 200;
        }

        public static void Page1_Fizics_All(GALLERIO.Page1 page1)
        {
            // Person form. Three name boxes hold surname, first name and patronymic, each limited
            // to 50. TB_001 takes the ИНН, limited to 20, and TB_002 the НРС, limited to 250.
            Page1_Clear(page1);

            page1.TB_Short.Visibility = Visibility.Visible;
            page1.TB_Short.TabIndex = 0;
            page1.TB_Short_Second.Visibility = Visibility.Visible;
            page1.TB_Short_Second.TabIndex = 1;
            // Focus comes after the Visibility change because a collapsed control cannot take
            // keyboard focus. Moving this call above the line that shows TB_Short would leave the
            // form with no focused field.
            page1.TB_Short.Focus();
            page1.TB_Long_Second.Visibility = Visibility.Visible;
            page1.TB_Long_Second.TabIndex = 2;

            page1.LB_ShortName.Content = "Фамилия";
            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.Size_TB_short = 50;
            page1.LB_LongName.Content = "Имя";
            page1.LB_LongName.Visibility = Visibility.Visible;
            page1.Size_TB_short_second = 50;
            page1.LB_LongName_Second.Content = "Отчество";
            page1.LB_LongName_Second.Visibility = Visibility.Visible;
            page1.Size_TB_long_second = 50;
            page1.LB_001.Visibility = Visibility.Visible;
            page1.LB_001.Content = "ИНН";
            page1.TB_001.Visibility = Visibility.Visible;
            page1.TB_001.TabIndex = 3;
            page1.Size_TB_001 = 20;
            page1.LB_002.Visibility = Visibility.Visible;
            page1.LB_002.Content = "НРС";
            page1.TB_002.Visibility = Visibility.Visible;
            page1.TB_002.TabIndex = 3;
            page1.Size_TB_002 = 250;
            // 260 leaves room for the three name rows plus the two extra rows of LB_001/TB_001 and
            // LB_002/TB_002.
            page1.Height = 260;
        }

        public static void Page1_Urics_All(GALLERIO.Page1 page1)
        {
            // Organisation form. It reuses the three name boxes for name, legal address and
            // e-mail. The address gets 255 through Size_TB_short_second, and the other two get 50.
            Page1_Clear(page1);

            page1.TB_Short.Visibility = Visibility.Visible;
            page1.TB_Short.TabIndex = 0;
            page1.TB_Short_Second.Visibility = Visibility.Visible;
            page1.TB_Short_Second.TabIndex = 1;
            page1.TB_Short.Focus();
            page1.TB_Long_Second.Visibility = Visibility.Visible;
            page1.TB_Long_Second.TabIndex = 2;

            page1.LB_ShortName.Content = "Наименование";
            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.Size_TB_short = 50;
            page1.LB_LongName.Content = "Юридический адрес";
            page1.LB_LongName.Visibility = Visibility.Visible;
            page1.Size_TB_short_second = 255;
            page1.LB_LongName_Second.Content = "Почта";
            page1.LB_LongName_Second.Visibility = Visibility.Visible;
            page1.Size_TB_long_second = 50;
            page1.Height = 220;
        }

        public static void Page1_Urics_Projects(GALLERIO.Page1 page1)
        {
            // Organisation and role are picked from CB_1 and CB_2. The name labels serve as their
            // captions. Neither combo box gets a tab index or focus here.
            Page1_Clear(page1);

            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.LB_ShortName.Content = "Организация";
            page1.LB_LongName.Visibility = Visibility.Visible;
            page1.LB_LongName.Content = "Роль";

            page1.CB_1.Visibility = Visibility.Visible;
            page1.CB_2.Visibility = Visibility.Visible;

            // Organizations already in the project are not offered again, except the one of the
            // selected row, which an edit of that row selects.
            foreach (Urics ur in page1.MW.LV_Urics_All.Items)
            {
                // check turns true when the organisation already appears in LV_Urics_Projects
                // under a row other than the selected one. For example, if IDu 4 is listed twice
                // and one of those rows is selected, the unselected row sets check, so 4 is left
                // out.
                bool check = false;
                foreach (Urics urp in page1.MW.LV_Urics_Projects.Items)
                {
                    // SelectedItem is typed as object, so != compares references. With no row
                    // selected, SelectedItem is null, and every matching row counts as already
                    // present.
                    if (ur.IDu == urp.IDu && urp != page1.MW.LV_Urics_Projects.SelectedItem)
                    { check = true; }
                }
                if (check) { continue; }
                // The ID travels in the item's Name, while Content is only display text. For
                // example, IDu 42 becomes "ID_42", and readers strip the three-character prefix
                // with Substring(3) to get "42" back.
                ComboBoxItem item = new ComboBoxItem();
                item.Content = ur.Fullname;
                item.Name = "ID_" + ur.IDu.ToString();
                page1.CB_1.Items.Add(item);
            }

            foreach (Roly r in page1.MW.LV_Roly_All.Items)
            {
                foreach (Urics urp in page1.MW.LV_Urics_Projects.Items)
                {
                    if (r.IDr == urp.IDr)
                    { continue; }
                }
                ComboBoxItem item = new ComboBoxItem();
                item.Content = r.Namer;
                item.Name = "ID_" + r.IDr.ToString();
                page1.CB_2.Items.Add(item);
            }
            // 150 fits the two caption-and-combo rows.
            page1.Height = 150;
        }

        public static void Page1_Dolgnost_All(GALLERIO.Page1 page1)
        {
            // Single name field, limited to 255 and focused at once.
            Page1_Clear(page1);

            page1.TB_Short.Visibility = Visibility.Visible;
            page1.TB_Short.TabIndex = 0;
            page1.TB_Short.Focus();
            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.LB_ShortName.Content = "Наименование";
            page1.Size_TB_short = 255;
            page1.Height = 150;
        }

        public static void Page1_UricsFizics(GALLERIO.Page1 page1)
        {
            // Links a person to a position. CB_1 picks the person and CB_2 the position. DP_01 and
            // DP_02 take the От and До dates, tabbed 2 and 3, and TB_004 shows a count under the
            // Файлы caption.
            Page1_Clear(page1);

            page1.CB_1.Visibility = Visibility.Visible;
            page1.CB_1.TabIndex = 0;
            page1.CB_1.Focus();
            page1.CB_2.Visibility = Visibility.Visible;
            page1.CB_2.TabIndex = 1;
            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.LB_ShortName.Content = "ФИО";
            page1.LB_LongName.Visibility = Visibility.Visible;
            page1.LB_LongName.Content = "Должность";
            page1.LB_001.Visibility = Visibility.Visible;
            page1.LB_001.Content = "От";
            page1.LB_002.Visibility = Visibility.Visible;
            page1.LB_002.Content = "До";
            page1.LB_004.Visibility = Visibility.Visible;
            page1.LB_004.Content = "Файлы";

            page1.DP_01.Visibility = Visibility.Visible;
            page1.DP_01.TabIndex = 2;
            page1.DP_02.Visibility = Visibility.Visible;
            page1.DP_02.TabIndex = 3;

            foreach (Fizic f in page1.MW.LV_Fizics_All.Items)
            {
                bool check = false;
                // People already attached are not offered again, except the one of the selected
                // row, which an edit of that row selects.
                foreach (Fizics_UricsProject fu in page1.MW.LV_Fizics_Projects.Items)
                {
                    // This is the same rule as the organisation filter in Page1_Urics_Projects.
                    // With no selected row, SelectedItem is null, and every person already in
                    // LV_Fizics_Projects is left out.
                    if (f.IDf == fu.IDf && fu != page1.MW.LV_Fizics_Projects.SelectedItem) { check = true; }
                }
                if (check == false)
                {
                    ComboBoxItem item = new ComboBoxItem();
                    // The display text joins the three name parts and the ИНН. The Name carries
                    // only IDf, so changing this text does not affect how the choice is read back.
                    item.Content = f.Namef + " " + f.Fathernamef + " " + f.Surnamef + " ИНН:" + f.INNf;
                    item.Name = "ID_" + f.IDf.ToString();
                    page1.CB_1.Items.Add(item);
                }
            }
            // Every entry of LV_Dolgnost_All is offered, with no check against existing links. Its
            // IDd goes into the item Name.
            foreach (Dolgnost fu in page1.MW.LV_Dolgnost_All.Items)
            {
                ComboBoxItem item = new ComboBoxItem();
                item.Content = fu.Named;
                item.Name = "ID_" + fu.IDd.ToString();
                page1.CB_2.Items.Add(item);
            }

            // TB_004 is read-only and starts at "Count: 0", so it cannot be typed into. What this
            // layout gives it instead is the context menu built below. Tab index 9 places it after
            // the two date pickers.
            page1.TB_004.Visibility = Visibility.Visible;
            page1.TB_004.IsReadOnly = true;
            page1.Size_TB_004 = 10;
            page1.TB_004.Text = "Count: 0";
            page1.TB_004.TabIndex = 9;
            // A new menu is built each time the layout is applied, and it replaces any menu the
            // box had. Apart from its header, its Name is what sets it apart from the other menus
            // in this class that call the same Red_Spisok_Sopr handler.
            ContextMenu CM = new ContextMenu();
            CM.Name = "CM_Prikaz";
            page1.TB_004.ContextMenu = CM;
            MenuItem MI = new MenuItem();

            MI.Header = "Изменить список";

            MI.Click += page1.Red_Spisok_Sopr;
            CM.Items.Add(MI);
            page1.Height = 300;
        }

        public static void Page1_Roly_All(GALLERIO.Page1 page1)
        {
            // Single name field, limited to 50. At 100, this is one of the smallest heights here.
            Page1_Clear(page1);

            page1.TB_Short.Visibility = Visibility.Visible;
            page1.TB_Short.TabIndex = 0;
            page1.TB_Short.Focus();
            page1.LB_ShortName.Content = "Наименование";
            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.Size_TB_short = 50;
            page1.Height = 100;
        }

        public static void Page1_EdIzm_All(GALLERIO.Page1 page1)
        {
            // Same single-field form as Page1_Roly_All.
            Page1_Clear(page1);

            page1.TB_Short.Visibility = Visibility.Visible;
            page1.TB_Short.TabIndex = 0;
            page1.TB_Short.Focus();
            page1.LB_ShortName.Content = "Наименование";
            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.Size_TB_short = 50;
            page1.Height = 100;
        }

        public static void Page1_Material_All(GALLERIO.Page1 page1)
        {
            // Material form. It has a name, a second text box, the CB_3 list and eleven more text
            // boxes, TB_001 to TB_011. Tab indices run 0 to 13 in the order the controls are made
            // visible.
            Page1_Clear(page1);

            page1.TB_Short.Visibility = Visibility.Visible;
            page1.TB_Short.TabIndex = 0;
            page1.TB_Short_Second.Visibility = Visibility.Visible;
            page1.TB_Short_Second.TabIndex = 1;
            page1.CB_3.Visibility = Visibility.Visible;
            page1.CB_3.TabIndex = 2;
            page1.TB_001.Visibility = Visibility.Visible;
            page1.TB_001.TabIndex = 3;
            page1.TB_002.Visibility = Visibility.Visible;
            page1.TB_002.TabIndex = 4;
            page1.TB_003.Visibility = Visibility.Visible;
            page1.TB_003.TabIndex = 5;
            page1.TB_004.Visibility = Visibility.Visible;
            page1.TB_004.TabIndex = 6;
            page1.TB_005.Visibility = Visibility.Visible;
            page1.TB_005.TabIndex = 7;
            page1.TB_006.Visibility = Visibility.Visible;
            page1.TB_006.TabIndex = 8;
            page1.TB_007.Visibility = Visibility.Visible;
            page1.TB_007.TabIndex = 9;
            page1.TB_008.Visibility = Visibility.Visible;
            page1.TB_008.TabIndex = 10;
            page1.TB_009.Visibility = Visibility.Visible;
            page1.TB_009.TabIndex = 11;
            page1.TB_010.Visibility = Visibility.Visible;
            page1.TB_010.TabIndex = 12;
            page1.TB_011.Visibility = Visibility.Visible;
            page1.TB_011.TabIndex = 13;

            page1.TB_Short.Focus();
            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.LB_LongName.Visibility = Visibility.Visible;
            page1.LB_LongName_Second.Visibility = Visibility.Visible;
            page1.LB_001.Visibility = Visibility.Visible;
            page1.LB_002.Visibility = Visibility.Visible;
            page1.LB_003.Visibility = Visibility.Visible;
            page1.LB_004.Visibility = Visibility.Visible;
            page1.LB_005.Visibility = Visibility.Visible;
            page1.LB_006.Visibility = Visibility.Visible;
            page1.LB_007.Visibility = Visibility.Visible;
            page1.LB_008.Visibility = Visibility.Visible;
            page1.LB_009.Visibility = Visibility.Visible;
            page1.LB_010.Visibility = Visibility.Visible;
            page1.LB_011.Visibility = Visibility.Visible;

            // The captions go on the labels made visible above. LB_012 and TB_012 stay collapsed.
            page1.LB_ShortName.Content = "Наименование";
            page1.LB_LongName.Content = "Тип (размерность)";
            page1.LB_LongName_Second.Content = "Размерность";
            page1.LB_001.Content = "Тип 02";
            page1.LB_002.Content = "Тип 03";
            page1.LB_003.Content = "Тип 04";
            page1.LB_004.Content = "Тип 05";
            page1.LB_005.Content = "Тип 06";
            page1.LB_006.Content = "Тип 07";
            page1.LB_007.Content = "Тип 08";
            page1.LB_008.Content = "Тип 09";
            page1.LB_009.Content = "Тип 10";
            page1.LB_010.Content = "ГОСТ";
            page1.LB_011.Content = "ТУ";

            // Every visible text box is limited to 50.
            page1.Size_TB_short = 50;
            page1.Size_TB_short = 50;
            page1.Size_TB_short_second = 50;
            page1.Size_TB_001 = 50;
            page1.Size_TB_002 = 50;
            page1.Size_TB_003 = 50;
            page1.Size_TB_004 = 50;
            page1.Size_TB_005 = 50;
            page1.Size_TB_006 = 50;
            page1.Size_TB_007 = 50;
            page1.Size_TB_008 = 50;
            page1.Size_TB_009 = 50;
            page1.Size_TB_010 = 50;
            page1.Size_TB_011 = 50;

            // CB_3 offers every entry of LV_EdIzm_All, shown by Namee, with IDe in the item Name.
            foreach (EdIzm e in page1.MW.LV_EdIzm_All.Items)
            {
                ComboBoxItem item = new ComboBoxItem();
                item.Content = e.Namee;
                item.Name = "ID_" + e.IDe.ToString();
                page1.CB_3.Items.Add(item);
            }
            // 477 is the tallest height in this class and fits the fourteen input rows.
            page1.Height = 477;
        }

        public static void Page1_AVK(GALLERIO.Page1 page1)
        {
            // In tab order, the inputs are CB_1, TB_Short_Second, CB_3, DP_01, CB_4, CB_5, CB_6
            // and TB_005 to TB_010. This matches the order of the captions set on LB_ShortName
            // through LB_010 below.
            Page1_Clear(page1);
            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.LB_LongName.Visibility = Visibility.Visible;
            page1.CB_1.Visibility = Visibility.Visible;
            page1.CB_1.TabIndex = 0;
            page1.TB_Short_Second.Visibility = Visibility.Visible;
            page1.TB_Short_Second.TabIndex = 1;
            page1.LB_LongName_Second.Visibility = Visibility.Visible;
            page1.CB_3.Visibility = Visibility.Visible;
            page1.CB_3.TabIndex = 2;
            page1.LB_001.Visibility = Visibility.Visible;
            page1.LB_002.Visibility = Visibility.Visible;
            page1.LB_003.Visibility = Visibility.Visible;
            page1.LB_004.Visibility = Visibility.Visible;
            page1.LB_005.Visibility = Visibility.Visible;
            page1.LB_006.Visibility = Visibility.Visible;
            page1.LB_007.Visibility = Visibility.Visible;
            page1.LB_008.Visibility = Visibility.Visible;
            page1.LB_009.Visibility = Visibility.Visible;
            page1.LB_010.Visibility = Visibility.Visible;
            page1.DP_01.Visibility = Visibility.Visible;
            page1.DP_01.TabIndex = 3;
            page1.CB_4.Visibility = Visibility.Visible;
            page1.CB_4.TabIndex = 4;
            page1.CB_5.Visibility = Visibility.Visible;
            page1.CB_5.TabIndex = 5;
            page1.CB_6.Visibility = Visibility.Visible;
            page1.CB_6.TabIndex = 6;
            page1.TB_005.Visibility = Visibility.Visible;
            page1.TB_005.TabIndex = 7;
            page1.TB_006.Visibility = Visibility.Visible;
            page1.TB_006.TabIndex = 8;
            page1.TB_007.Visibility = Visibility.Visible;
            page1.TB_007.TabIndex = 9;
            page1.TB_008.Visibility = Visibility.Visible;
            page1.TB_008.TabIndex = 10;
            page1.TB_009.Visibility = Visibility.Visible;
            page1.TB_009.TabIndex = 11;
            // TB_009 and TB_010 are read-only, so their text changes only through code. The two
            // context menus built further down are attached to them.
            page1.TB_009.IsReadOnly = true;
            page1.TB_010.Visibility = Visibility.Visible;
            page1.TB_010.TabIndex = 12;
            page1.TB_010.IsReadOnly = true;

            page1.LB_ShortName.Content = "Наименование";
            page1.LB_LongName.Content = "Количество";
            page1.LB_LongName_Second.Content = "Единицы измерения";
            page1.LB_001.Content = "Дата АВК";
            page1.LB_002.Content = "Осмотр";
            page1.LB_003.Content = "Св-ва";
            page1.LB_004.Content = "Лист РД";
            page1.LB_005.Content = "Номер";
            page1.LB_006.Content = "Сер. №";
            page1.LB_007.Content = "Ном. №";
            page1.LB_008.Content = "Коммен.";
            page1.LB_009.Content = "Пасп.";
            page1.LB_010.Content = "Серт.";

            // TB_Short_Second is limited to 20, and the four free text boxes to 50, 250, 100 and
            // 250.
            page1.Size_TB_short_second = 20;
            page1.Size_TB_005 = 50;
            page1.Size_TB_006 = 250;
            page1.Size_TB_007 = 100;
            page1.Size_TB_008 = 250;
            page1.Size_TB_009 = 250;
            page1.Size_TB_010 = 250;

            // Each material is shown by Namem followed by Namee. Only IDm goes into the item Name.
            foreach (Material e in page1.MW.LV_Material_All.Items)
            {
                ComboBoxItem item = new ComboBoxItem();
                item.Content = e.Namem + " " + e.Namee;
                item.Name = "ID_" + e.IDm.ToString();
                page1.CB_1.Items.Add(item);
            }
            foreach (EdIzm e in page1.MW.LV_EdIzm_All.Items)
            {
                ComboBoxItem item = new ComboBoxItem();
                item.Content = e.Namee;
                item.Name = "ID_" + e.IDe.ToString();
                page1.CB_3.Items.Add(item);
            }
            // CB_4 and CB_5 hold fixed text options with no ID in their Name. A reader can tell
            // them apart only by Content or by index.
            ComboBoxItem itemx = new ComboBoxItem();
            itemx.Content = "сплошной";
            page1.CB_4.Items.Add(itemx);
            itemx = new ComboBoxItem();
            itemx.Content = "выборочный";
            page1.CB_4.Items.Add(itemx);
            itemx = new ComboBoxItem();
            itemx.Content = "с выборкой";
            page1.CB_4.Items.Add(itemx);
            // SelectedItem is set after the items are added, because Items[1] does not exist
            // before. CB_4 starts on its second option and CB_5 on its first.
            page1.CB_4.SelectedItem = page1.CB_4.Items[1];

            itemx = new ComboBoxItem();
            itemx.Content = "по данным сопроводительной документации";
            page1.CB_5.Items.Add(itemx);
            itemx = new ComboBoxItem();
            itemx.Content = "по необходимости результатам испытаний";
            page1.CB_5.Items.Add(itemx);
            page1.CB_5.SelectedItem = page1.CB_5.Items[0];

            // CB_6 lists LV_RRD_List entries by Numberl, with IDl in the Name. Nothing is
            // preselected.
            foreach (RRD_List e in page1.MW.LV_RRD_List.Items)
            {
                ComboBoxItem item = new ComboBoxItem();
                item.Content = e.Numberl;
                item.Name = "ID_" + e.IDl.ToString();
                page1.CB_6.Items.Add(item);
            }

            // Two menus, one per read-only box, are both wired to Red_Spisok_Sopr and told apart
            // by the Names CM_Pasp_AVK and CM_Sert_AVK.
            ContextMenu CM = new ContextMenu();
            CM.Name = "CM_Pasp_AVK";
            page1.TB_009.ContextMenu = CM;
            MenuItem MI = new MenuItem();
            MI.Header = "Изменить список паспортов";
            MI.Click += page1.Red_Spisok_Sopr;
            CM.Items.Add(MI);

            CM = new ContextMenu();
            CM.Name = "CM_Sert_AVK";
            page1.TB_010.ContextMenu = CM;
            MI = new MenuItem();
            MI.Header = "Изменить список сертификатов";
            MI.Click += page1.Red_Spisok_Sopr;
            CM.Items.Add(MI);

            // A fresh DataSet replaces page1.DS, so anything an earlier layout left in it is
            // dropped. Page1_Pasp_Podbor and Page1_Sert_Podbor read its name back with int.Parse
            // and also read its Soot_Docs table.
            page1.DS = new DataSet();
            page1.DS.DataSetName = "0";
            // Columns added by name only are typed as string. Soot_Docs uses the same column names
            // as the database table of that name that the picking layouts query.
            DataTable dt = new DataTable();
            dt.TableName = "Soot_Docs";
            dt.Columns.Add("ID");
            dt.Columns.Add("Type_Parent");
            dt.Columns.Add("ID_Parent");
            dt.Columns.Add("Type_Child");
            dt.Columns.Add("ID_Child");
            page1.DS.Tables.Add(dt);
            // Pasp and Sert share the same ten columns, and each of DateOT, DateDO and V has a
            // matching Trig column. The picking layouts show the same headers, plus Used, in their
            // grids.
            dt = new DataTable();
            dt.TableName = "Pasp";
            dt.Columns.Add("ID");
            dt.Columns.Add("Name");
            dt.Columns.Add("Nomer");
            dt.Columns.Add("DateOT");
            dt.Columns.Add("TrigDateOT");
            dt.Columns.Add("DateDO");
            dt.Columns.Add("TrigDateDO");
            dt.Columns.Add("V");
            dt.Columns.Add("TrigV");
            dt.Columns.Add("Comment");
            page1.DS.Tables.Add(dt);
            dt = new DataTable();
            dt.TableName = "Sert";
            dt.Columns.Add("ID");
            dt.Columns.Add("Name");
            dt.Columns.Add("Nomer");
            dt.Columns.Add("DateOT");
            dt.Columns.Add("TrigDateOT");
            dt.Columns.Add("DateDO");
            dt.Columns.Add("TrigDateDO");
            dt.Columns.Add("V");
            dt.Columns.Add("TrigV");
            dt.Columns.Add("Comment");
            page1.DS.Tables.Add(dt);
            page1.Height = 430;
        }

        public static void Page1_Urics_Objects(GALLERIO.Page1 page1, GALLERIO.MainWindow MW)
        {
            // Here the main window comes in as the MW parameter rather than through page1.MW. CB_1
            // lists the entries of MW.LV_Urics_Projects with Namer in brackets, and the Name
            // carries IDup, not IDu.
            Page1_Clear(page1);

            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.LB_ShortName.Content = "Организация";

            page1.CB_1.Visibility = Visibility.Visible;

            foreach (UricsProject up in MW.LV_Urics_Projects.Items)
            {
                ComboBoxItem item = new ComboBoxItem();
                item.Content = up.Fullname + " (" + up.Namer + ")";
                item.Name = "ID_" + up.IDup.ToString();
                page1.CB_1.Items.Add(item);
            }
            page1.Height = 150;

        }

        public static void Page1_UricsObjectsCategory(GALLERIO.Page1 page1)
        {
            Page1_Clear(page1);

            page1.TB_Short.Visibility = Visibility.Visible;
            page1.TB_Short.TabIndex = 0;
            page1.TB_Short.Focus();
            page1.LB_ShortName.Content = "Наименование";
            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.Size_TB_short = 50;
            page1.Height = 100;
        }

        public static void Page1_FizicsObjects(GALLERIO.Page1 page1, UricsObjects uricsObjects, ObservableCollection<UricsProject> LV_Urics_Projects)
        {
            // CB_1 is shown and focused before the null check. With no uricsObjects, the form
            // appears with an empty CB_1 and keeps its earlier Height.
            Page1_Clear(page1);
            page1.CB_1.Visibility = Visibility.Visible;
            page1.CB_1.TabIndex = 0;
            page1.CB_1.Focus();
            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.LB_ShortName.Content = "ФИО";

            if (uricsObjects == null) { return; }
            // The project link is looked up by the organisation's IDu in the collection passed in.
            // Its IDup then selects the people whose entries fill CB_1.
            GALLERIO.Classes.UricsProject up = Functions.GET.Get_Urics.Get_one_Urics_Projects_IDu(uricsObjects.IDu, LV_Urics_Projects);
            foreach (Fizics_UricsProject f in Functions.GET.Get_Fizic.Fizics_UricsProjects(up.IDup))
            {
                {
                    ComboBoxItem item = new ComboBoxItem();
                    // This shows the name with the initials of the other two name parts and the
                    // position. An empty part gives no initial.
                    item.Content = f.Namef + " " + f.Fathernamef.Substring(0, Math.Min(1, f.Fathernamef.Length)) + " " + f.Surnamef.Substring(0, Math.Min(1, f.Surnamef.Length)) + " (" + f.Named + ")";
                    // The Name carries IDfu rather than the person's IDf.
                    item.Name = "ID_" + f.IDfu.ToString();
                    page1.CB_1.Items.Add(item);
                }
            }
            page1.Height = 300;
        }

        public static void Page1_Urics_RRD(GALLERIO.Page1 page1, GALLERIO.MainWindow MW)
        {
            // Same shape as Page1_Urics_Objects, but fed from LV_Urics_Objects, so the Name
            // carries IDuo.
            Page1_Clear(page1);

            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.LB_ShortName.Content = "Организация";

            page1.CB_1.Visibility = Visibility.Visible;

            foreach (UricsObjects uo in MW.LV_Urics_Objects.Items)
            {
                ComboBoxItem item = new ComboBoxItem();
                item.Content = uo.Fullname + " (" + uo.Namer + ")";
                item.Name = "ID_" + uo.IDuo.ToString();
                page1.CB_1.Items.Add(item);
            }
            page1.Height = 150;
        }

        public static void Page1_FizicsRRD(GALLERIO.Page1 page1, GALLERIO.MainWindow MW)
        {
            // Fills CB_1 by steering the main window. It selects the organisation and category
            // there that match the selected RRD row and category, then reads the people list. If
            // either selection is missing, the method ends early with CB_1 empty and Height
            // unchanged.
            Page1_Clear(page1);
            page1.CB_1.Visibility = Visibility.Visible;
            page1.CB_1.TabIndex = 0;
            page1.CB_1.Focus();
            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.LB_ShortName.Content = "ФИО";

            UricsRRD ur = (UricsRRD)MW.LV_Urics_RRD.SelectedItem;
            if (ur == null) { return; }
            int IDu = ur.IDu;
            // Only the first UricsObjects entry with the same IDu is selected. If none matches,
            // LV_Urics_Objects keeps its current selection.
            foreach (UricsObjects uo in MW.LV_Urics_Objects.Items)
            {
                if (uo.IDu == IDu)
                {
                    MW.LV_Urics_Objects.SelectedItem = uo;
                    break;
                }
            }
            Category cat = (Category)MW.LV_RRD_Category.SelectedItem;
            if (cat == null) { return; }
            int IDuoc = cat.IDuoc;
            // Matching is by IDuoc. As above, no match leaves the current selection in place.
            foreach (Category cat1 in MW.LV_Fizics_Objects_Category.Items)
            {
                if (cat1.IDuoc == IDuoc)
                {
                    // This is also a side effect on the main window. The matching category becomes
                    // selected in LV_Fizics_Objects_Category, which refills LV_Fizics_Objects.
                    MW.LV_Fizics_Objects_Category.SelectedItem = cat1;
                    break;
                }
            }
            // This loop must stay after the category selection, since that selection is what
            // refills LV_Fizics_Objects. Read earlier, it would list the people of whatever
            // category was selected before.
            foreach (FizicsObjectsCategory f in MW.LV_Fizics_Objects.Items)
            {
                ComboBoxItem item = new ComboBoxItem();
                // First name, then the initials of the other two name parts, then the position in
                // brackets. For example, "Ivan P S (Engineer)". An empty name part gives no
                // initial.
                item.Content = f.Namef + " " + f.Fathernamef.Substring(0, Math.Min(1, f.Fathernamef.Length)) + " " + f.Surnamef.Substring(0, Math.Min(1, f.Surnamef.Length)) + " (" + f.Named + ")";
                // The Name carries IDfoc.
                item.Name = "ID_" + f.IDfoc.ToString();
                page1.CB_1.Items.Add(item);
            }
            page1.Height = 300;
        }

        public static void Page1_Shablon(GALLERIO.Page1 page1)
        {
            // File form. BT_1 reads Выбрать under the Файл caption, and TB_Long takes the
            // Комментарий text. BT_1 gets an explicit Margin here, which Page1_Clear does not
            // undo.
            Page1_Clear(page1);
            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.LB_ShortName.Content = "Файл";
            page1.BT_1.Visibility = Visibility.Visible;
            page1.BT_1.Content = "Выбрать";
            page1.BT_1.Margin = new Thickness(10, 22.953, 10, 0);

            page1.TB_Long.Visibility = Visibility.Visible;
            page1.LB_LongName.Visibility = Visibility.Visible;
            page1.LB_LongName.Content = "Комментарий";
            page1.Height = 300;
        }

        public static void Page1_Normativ_All(GALLERIO.Page1 page1)
        {
            // Normative document form. The code goes in TB_Short, limited to 50, and the name in
            // TB_Long.
            Page1_Clear(page1);

            page1.TB_Short.Visibility = Visibility.Visible;
            page1.TB_Long.Visibility = Visibility.Visible;
            page1.Size_TB_short = 50;
            page1.LB_ShortName.Content = "Шифр норматива";
            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.LB_LongName.Content = "Наименование норматива";
            page1.LB_LongName.Visibility = Visibility.Visible;
            page1.Height = 200;
        }

        public static void Page1_RRD_List(GALLERIO.Page1 page1)
        {
            // Tab order runs TB_Short, TB_Short_Second, TB_Long_Second, TB_001, DP_02, TB_003. The
            // captions below follow that order: code, name, ГИП, Юрлицо, date and number.
            Page1_Clear(page1);

            page1.TB_Short.Visibility = Visibility.Visible;
            page1.Size_TB_short = 50;
            page1.TB_Short.TabIndex = 0;
            page1.TB_Short_Second.Visibility = Visibility.Visible;
            page1.Size_TB_short_second = 200;
            page1.TB_Short_Second.TabIndex = 1;
            page1.TB_Long_Second.Visibility = Visibility.Visible;
            page1.Size_TB_long_second = 50;
            page1.TB_Long_Second.TabIndex = 2;
            page1.TB_001.Visibility = Visibility.Visible;
            page1.Size_TB_001 = 50;
            page1.TB_001.TabIndex = 3;
            page1.DP_02.Visibility = Visibility.Visible;
            page1.DP_02.TabIndex = 4;
            page1.TB_003.Visibility = Visibility.Visible;
            page1.Size_TB_003 = 50;
            page1.TB_003.TabIndex = 5;

            page1.LB_001.Visibility = Visibility.Visible;
            page1.LB_002.Visibility = Visibility.Visible;
            page1.LB_003.Visibility = Visibility.Visible;

            page1.LB_ShortName.Content = "Шифр листа";
            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.LB_LongName.Content = "Наименование листа";
            page1.LB_LongName.Visibility = Visibility.Visible;
            page1.LB_LongName_Second.Visibility = Visibility.Visible;
            page1.LB_LongName_Second.Content = "ГИП";
            page1.LB_001.Content = "Юрлицо";
            page1.LB_002.Content = "Дата";
            page1.LB_003.Content = "Номер";
            page1.Height = 280;
        }

        public static void Page1_Pasp_All(GALLERIO.Page1 page1)
        {
            // The three check boxes have empty Content and all start checked. Both date pickers
            // start at DateTime.Now, and TB_002 starts at "0".
            Page1_Clear(page1);

            page1.LB_ShortName.Content = "Наименование";
            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.TB_Short.Visibility = Visibility.Visible;
            page1.TB_Short.TabIndex = 0;
            page1.LB_LongName.Content = "Номер";
            page1.LB_LongName.Visibility = Visibility.Visible;
            page1.TB_Short_Second.Visibility = Visibility.Visible;
            page1.TB_Short_Second.TabIndex = 1;
            page1.LB_LongName_Second.Content = "Даты от и до (поверка)";
            page1.LB_LongName_Second.Visibility = Visibility.Visible;
            page1.CHB_01.Content = "";
            page1.CHB_01.Visibility = Visibility.Visible;
            page1.CHB_01.IsChecked = true;
            page1.CHB_01.TabIndex = 2;
            page1.CHB_02.Content = "";
            page1.CHB_02.Visibility = Visibility.Visible;
            page1.CHB_02.IsChecked = true;
            page1.CHB_02.TabIndex = 3;
            page1.CHB_03.Content = "";
            page1.CHB_03.Visibility = Visibility.Visible;
            page1.CHB_03.IsChecked = true;
            page1.CHB_03.TabIndex = 4;
            page1.DP_00.Visibility = Visibility.Visible;
            page1.DP_00.TabIndex = 5;
            page1.DP_00.SelectedDate = System.DateTime.Now;
            page1.DP_01.Visibility = Visibility.Visible;
            page1.DP_01.TabIndex = 6;
            page1.DP_01.SelectedDate = System.DateTime.Now;
            page1.TB_002.Visibility = Visibility.Visible;
            page1.TB_002.TabIndex = 7;
            page1.TB_002.Text = "0";
            page1.TB_003.Visibility = Visibility.Visible;
            page1.TB_003.TabIndex = 8;
            // TB_004 is a read-only counter, as in Page1_UricsFizics. It starts at "Count: 0" and
            // has its own context menu, named CM_Pasp.
            page1.TB_004.Visibility = Visibility.Visible;
            page1.TB_004.IsReadOnly = true;
            page1.Size_TB_004 = 10;
            page1.TB_004.Text = "Count: 0";
            page1.TB_004.TabIndex = 9;
            ContextMenu CM = new ContextMenu();
            CM.Name = "CM_Pasp";
            page1.TB_004.ContextMenu = CM;
            MenuItem MI = new MenuItem();

            MI.Header = "Изменить список паспортов";

            MI.Click += page1.Red_Spisok_Sopr;
            CM.Items.Add(MI);

            page1.LB_002.Visibility = Visibility.Visible;
            page1.LB_002.Content = "Объем";
            page1.LB_003.Visibility = Visibility.Visible;
            page1.LB_003.Content = "Комм.";
            page1.LB_004.Visibility = Visibility.Visible;
            page1.LB_004.Content = "Файл";

            page1.Size_TB_short = 250;
            page1.Size_TB_short_second = 50;
            page1.Size_TB_002 = 50;
            page1.Size_TB_003 = 50;
            page1.Size_TB_004 = 10;
            page1.Height = 290;
        }

        public static void Page1_Pasp_Podbor(GALLERIO.Page1 page1, GALLERIO.MainWindow MW)
        {
            // CB_1 offers passports already used for this material, CB_2 offers all of them, and
            // LV_001 lists those linked to the current record in page1.DS. BT_1 is captioned
            // добавить.
            Page1_Clear(page1);
            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.LB_ShortName.Content = "Уже были применены для этого материала";
            page1.CB_1.Visibility = Visibility.Visible;
            page1.CB_1.TabIndex = 0;
            page1.BT_1.Visibility = Visibility.Visible;
            page1.BT_1.Content = "добавить";

            page1.LB_LongName.Visibility = Visibility.Visible;
            page1.LB_LongName.Content = "Все имеющиеся";
            page1.CB_2.Visibility = Visibility.Visible;
            page1.CB_2.TabIndex = 1;

            page1.LB_LongName_Second.Visibility = Visibility.Visible;
            page1.LB_LongName_Second.Content = "Указанные для этого документа";
            page1.LV_001.Visibility = Visibility.Visible;

            // The LV_001 menu uses the same Red_Spisok_Sopr handler as the other menus. Its Name,
            // CM_Pasp_Podbor, is what sets it apart.
            ContextMenu CM = new ContextMenu();
            CM.Name = "CM_Pasp_Podbor";
            page1.LV_001.ContextMenu = CM;
            MenuItem MI = new MenuItem();
            MI.Header = "Удалить выбранную позицию";
            MI.Click += page1.Red_Spisok_Sopr;
            CM.Items.Add(MI);

            // LV_001 is emptied before a new GridView replaces its view. Each column binds by
            // property name to a Pasp object, so renaming a Pasp property would leave its column
            // blank.
            page1.LV_001.Items.Clear();
            GridView gr = new GridView();
            page1.LV_001.View = gr;

            gr.Columns.Add(new GridViewColumn() { Header = "ID", DisplayMemberBinding = new System.Windows.Data.Binding("IDpasp") });
            gr.Columns.Add(new GridViewColumn() { Header = "Name", DisplayMemberBinding = new System.Windows.Data.Binding("Namepasp") });
            gr.Columns.Add(new GridViewColumn() { Header = "Nomer", DisplayMemberBinding = new System.Windows.Data.Binding("Nomerpasp") });
            gr.Columns.Add(new GridViewColumn() { Header = "DateOT", DisplayMemberBinding = new System.Windows.Data.Binding("Datepasp") });
            gr.Columns.Add(new GridViewColumn() { Header = "TrigDateOT", DisplayMemberBinding = new System.Windows.Data.Binding("Trig_Datepasp") });
            gr.Columns.Add(new GridViewColumn() { Header = "DateDO", DisplayMemberBinding = new System.Windows.Data.Binding("DateDopasp") });
            gr.Columns.Add(new GridViewColumn() { Header = "TrigDateDO", DisplayMemberBinding = new System.Windows.Data.Binding("Trig_DateDopasp") });
            gr.Columns.Add(new GridViewColumn() { Header = "V", DisplayMemberBinding = new System.Windows.Data.Binding("Vpasp") });
            gr.Columns.Add(new GridViewColumn() { Header = "TrigV", DisplayMemberBinding = new System.Windows.Data.Binding("Trig_Vpasp") });
            gr.Columns.Add(new GridViewColumn() { Header = "Comment", DisplayMemberBinding = new System.Windows.Data.Binding("Commentpasp") });
            gr.Columns.Add(new GridViewColumn() { Header = "Used", DisplayMemberBinding = new System.Windows.Data.Binding("Used") });



            page1.CB_2.TabIndex = 2;
            // Two separate ComboBoxItems are made for each passport because a WPF element can have
            // only one logical parent, so the same item cannot sit in both CB_1 and CB_2. Both get
            // the same text and the same "ID_" name.
            foreach (Pasp pasp in MW.LV_Pasp_All.Items)
            {
                ComboBoxItem item = new ComboBoxItem();
                ComboBoxItem item1 = new ComboBoxItem();

                item.Content = pasp.Namepasp + " № " + pasp.Nomerpasp + " от " + pasp.Datepasp + " до " + pasp.DateDopasp + " Исп " + pasp.Used.ToString() + " (" + pasp.Commentpasp + ")";
                item1.Content = pasp.Namepasp + " № " + pasp.Nomerpasp + " от " + pasp.Datepasp + " до " + pasp.DateDopasp + " Исп " + pasp.Used.ToString() + " (" + pasp.Commentpasp + ")";
                item.Name = "ID_" + pasp.IDpasp.ToString();
                item1.Name = "ID_" + pasp.IDpasp.ToString();
                page1.CB_1.Items.Add(item);
                page1.CB_2.Items.Add(item1);
                // The combo box Names are set on every pass, always to the same values. With an
                // empty LV_Pasp_All, they keep their earlier names.
                page1.CB_1.Name = "Pasp1";
                page1.CB_2.Name = "Pasp2";
            }

            // The material ID comes from the DataSet name, and a DataSet fresh from Page1_AVK
            // gives 0. A null page1.DS throws NullReferenceException, and a non-numeric name
            // throws FormatException.
            int IDmat = int.Parse(page1.DS.DataSetName);

            DataTable dt = new DataTable();
            dt.Columns.Add("ID");
            // This is a two-step lookup. First it finds every AVK row whose Mat equals the
            // material ID. Then, for each row, it finds the Soot_Docs rows with Type_Parent 12,
            // Type_Child 21 and that AVK ID as ID_Parent. For example, AVK rows 5 and 7 with
            // children 10 under 5, and 10 and 11 under 7, give dt = 10, 10, 11. The duplicate does
            // no harm, because dt is only searched.
            string text = "SELECT ID FROM AVK WHERE Mat = " + IDmat.ToString();
            DataTable dtavk = RedBdAccess.Get.Get_Table(Perem.con, text);

            foreach (DataRow da in dtavk.Rows)
            {
                text = "SELECT ID_Child FROM Soot_Docs WHERE Type_Parent = 12 AND Type_Child = 21 AND ID_Parent = " + da["ID"].ToString();
                DataTable dt3 = RedBdAccess.Get.Get_Table(Perem.con, text);
                foreach (DataRow da1 in dt3.Rows)
                {
                    DataRow dataRow = dt.NewRow();
                    dataRow["ID"] = da1["ID_Child"].ToString();
                    dt.Rows.Add(dataRow);
                }
            }
            // CB_1 starts with every passport and hides those whose ID is not in dt. Hidden alone
            // would keep the item's space in the drop-down, so Height 0 is set as well. For
            // example, "ID_11" gives "11", which is found in dt, so it stays. The items remain in
            // CB_1.Items either way.
            foreach (ComboBoxItem e in page1.CB_1.Items)
            {
                bool check = false;
                foreach (DataRow da1 in dt.Rows)
                {
                    string IDp = e.Name.Substring(3);
                    if (IDp == da1["ID"].ToString()) { check = true; break; }
                }
                if (check == false) { e.Visibility = Visibility.Hidden; e.Height = 0; }
            }
            
            // LV_001 is filled from page1.DS, not from the database. Each Soot_Docs row with
            // Type_Child "21" is matched by ID_Child against page1.MW.LV_Pasp_All. int.Parse
            // throws on an empty or non-numeric ID_Child.
            foreach (DataRow dr in page1.DS.Tables["Soot_Docs"].Rows)
            {
                if (dr["Type_Child"].ToString() == "21")
                {
                    int IDpasp = int.Parse(dr["ID_Child"].ToString());
                    foreach (Pasp pasp in page1.MW.LV_Pasp_All.Items)
                    {
                        if(pasp.IDpasp == IDpasp)
                        {
                            page1.LV_001.Items.Add(pasp);
                        }
                    }
                }
            }
        }

        public static void Page1_Sert_All(GALLERIO.Page1 page1)
        {
            // Same form as Page1_Pasp_All, with a validity caption on the dates and a menu named
            // CM_Sert.
            Page1_Clear(page1);

            page1.LB_ShortName.Content = "Наименование";
            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.TB_Short.Visibility = Visibility.Visible;
            page1.TB_Short.TabIndex = 0;
            page1.LB_LongName.Content = "Номер";
            page1.LB_LongName.Visibility = Visibility.Visible;
            page1.TB_Short_Second.Visibility = Visibility.Visible;
            page1.TB_Short_Second.TabIndex = 1;
            page1.LB_LongName_Second.Content = "Даты от и до (срок действия)";
            page1.LB_LongName_Second.Visibility = Visibility.Visible;
            page1.CHB_01.Content = "";
            page1.CHB_01.Visibility = Visibility.Visible;
            page1.CHB_01.IsChecked = true;
            page1.CHB_01.TabIndex = 2;
            page1.CHB_02.Content = "";
            page1.CHB_02.Visibility = Visibility.Visible;
            page1.CHB_02.IsChecked = true;
            page1.CHB_02.TabIndex = 3;
            page1.CHB_03.Content = "";
            page1.CHB_03.Visibility = Visibility.Visible;
            page1.CHB_03.IsChecked = true;
            page1.CHB_03.TabIndex = 4;
            page1.DP_00.Visibility = Visibility.Visible;
            page1.DP_00.TabIndex = 5;
            page1.DP_00.SelectedDate = System.DateTime.Now;
            page1.DP_01.Visibility = Visibility.Visible;
            page1.DP_01.TabIndex = 6;
            page1.DP_01.SelectedDate = System.DateTime.Now;
            page1.TB_002.Visibility = Visibility.Visible;
            page1.TB_002.TabIndex = 7;
            page1.TB_002.Text = "0";
            page1.TB_003.Visibility = Visibility.Visible;
            page1.TB_003.TabIndex = 8;
            page1.TB_004.Visibility = Visibility.Visible;
            page1.TB_004.IsReadOnly = true;
            page1.Size_TB_004 = 10;
            page1.TB_004.Text = "Count: 0";
            page1.TB_004.TabIndex = 9;
            ContextMenu CM = new ContextMenu();
            CM.Name = "CM_Sert";
            page1.TB_004.ContextMenu = CM;
            MenuItem MI = new MenuItem();

            MI.Header = "Изменить список сертификатов";

            MI.Click += page1.Red_Spisok_Sopr;
            CM.Items.Add(MI);

            page1.LB_002.Visibility = Visibility.Visible;
            page1.LB_002.Content = "Объем";
            page1.LB_003.Visibility = Visibility.Visible;
            page1.LB_003.Content = "Комм.";
            page1.LB_004.Visibility = Visibility.Visible;
            page1.LB_004.Content = "Файл";

            page1.Size_TB_short = 250;
            page1.Size_TB_short_second = 50;
            page1.Size_TB_002 = 50;
            page1.Size_TB_003 = 50;
            page1.Size_TB_004 = 10;
            page1.Height = 290;
        }

        public static void Page1_Sert_Podbor(GALLERIO.Page1 page1, GALLERIO.MainWindow MW)
        {
            // Mirrors Page1_Pasp_Podbor for certificates. It uses Sert properties in the grid,
            // Type_Child 23 in the query and the DS check, and LV_Sert_All as the source.
            Page1_Clear(page1);
            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.LB_ShortName.Content = "Уже были применены для этого материала";
            page1.CB_1.Visibility = Visibility.Visible;
            page1.CB_1.TabIndex = 0;
            page1.BT_1.Visibility = Visibility.Visible;
            page1.BT_1.Content = "добавить";

            page1.LB_LongName.Visibility = Visibility.Visible;
            page1.LB_LongName.Content = "Все имеющиеся";
            page1.CB_2.Visibility = Visibility.Visible;
            page1.CB_2.TabIndex = 1;

            page1.LB_LongName_Second.Visibility = Visibility.Visible;
            page1.LB_LongName_Second.Content = "Указанные для этого документа";
            page1.LV_001.Visibility = Visibility.Visible;
            ContextMenu CM = new ContextMenu();
            CM.Name = "CM_Sert_Podbor";
            page1.LV_001.ContextMenu = CM;
            MenuItem MI = new MenuItem();
            MI.Header = "Удалить выбранную позицию";
            MI.Click += page1.Red_Spisok_Sopr;
            CM.Items.Add(MI);


            page1.LV_001.Items.Clear();
            GridView gr = new GridView();
            page1.LV_001.View = gr;

            gr.Columns.Add(new GridViewColumn() { Header = "ID", DisplayMemberBinding = new System.Windows.Data.Binding("IDsert") });
            gr.Columns.Add(new GridViewColumn() { Header = "Name", DisplayMemberBinding = new System.Windows.Data.Binding("Namesert") });
            gr.Columns.Add(new GridViewColumn() { Header = "Nomer", DisplayMemberBinding = new System.Windows.Data.Binding("Nomersert") });
            gr.Columns.Add(new GridViewColumn() { Header = "DateOT", DisplayMemberBinding = new System.Windows.Data.Binding("Datesert") });
            gr.Columns.Add(new GridViewColumn() { Header = "TrigDateOT", DisplayMemberBinding = new System.Windows.Data.Binding("Trig_Datesert") });
            gr.Columns.Add(new GridViewColumn() { Header = "DateDO", DisplayMemberBinding = new System.Windows.Data.Binding("DateDosert") });
            gr.Columns.Add(new GridViewColumn() { Header = "TrigDateDO", DisplayMemberBinding = new System.Windows.Data.Binding("Trig_DateDosert") });
            gr.Columns.Add(new GridViewColumn() { Header = "V", DisplayMemberBinding = new System.Windows.Data.Binding("Vsert") });
            gr.Columns.Add(new GridViewColumn() { Header = "TrigV", DisplayMemberBinding = new System.Windows.Data.Binding("Trig_Vsert") });
            gr.Columns.Add(new GridViewColumn() { Header = "Comment", DisplayMemberBinding = new System.Windows.Data.Binding("Commentsert") });
            gr.Columns.Add(new GridViewColumn() { Header = "Used", DisplayMemberBinding = new System.Windows.Data.Binding("Used") });

            page1.CB_2.TabIndex = 2;
            // Two items per certificate, for the same single-parent reason as in the passport
            // version. The combo box Names become sert1 and sert2.
            foreach (Sert sert in MW.LV_Sert_All.Items)
            {
                ComboBoxItem item = new ComboBoxItem();
                ComboBoxItem item1 = new ComboBoxItem();

                item.Content = sert.Namesert + " № " + sert.Nomersert + " от " + sert.Datesert + " до " + sert.DateDosert + " Исп " + sert.Used.ToString() + " (" + sert.Commentsert + ")";
                item1.Content = sert.Namesert + " № " + sert.Nomersert + " от " + sert.Datesert + " до " + sert.DateDosert + " Исп " + sert.Used.ToString() + " (" + sert.Commentsert + ")";
                item.Name = "ID_" + sert.IDsert.ToString();
                item1.Name = "ID_" + sert.IDsert.ToString();
                page1.CB_1.Items.Add(item);
                page1.CB_2.Items.Add(item1);
                page1.CB_1.Name = "sert1";
                page1.CB_2.Name = "sert2";
            }

            // The same rules as in Page1_Pasp_Podbor apply: a null DS or a non-numeric name
            // throws, and a fresh DS from Page1_AVK gives 0.
            int IDmat = int.Parse(page1.DS.DataSetName);

            DataTable dt1 = new DataTable();
            dt1.Columns.Add("ID");
            string text = "SELECT ID FROM AVK WHERE Mat = " + IDmat.ToString();
            DataTable dtavk = RedBdAccess.Get.Get_Table(Perem.con, text);

            foreach (DataRow da in dtavk.Rows)
            {
                // Type_Child 23 here is where the passport version uses 21. Everything else in the
                // two-step lookup is the same.
                text = "SELECT ID_Child FROM Soot_Docs WHERE Type_Parent = 12 AND Type_Child = 23 AND ID_Parent = " + da["ID"].ToString();
                DataTable dt3 = RedBdAccess.Get.Get_Table(Perem.con, text);
                foreach (DataRow da1 in dt3.Rows)
                {
                    DataRow dataRow = dt1.NewRow();
                    dataRow["ID"] = da1["ID_Child"].ToString();
                    dt1.Rows.Add(dataRow);
                }
            }
            foreach (ComboBoxItem e in page1.CB_1.Items)
            {
                bool check = false;
                foreach (DataRow da1 in dt1.Rows)
                {
                    string IDs = e.Name.Substring(3);
                    if (IDs == da1["ID"].ToString()) { check = true; break; }
                }
                // Hidden plus Height 0 takes unused certificates out of the drop-down's visible
                // list.
                if (check == false) { e.Visibility = Visibility.Hidden; e.Height = 0; }
            }

            // The inner loop stops at the first certificate with the ID, so each Soot_Docs row
            // adds at most one entry to LV_001.
            foreach (DataRow dr in page1.DS.Tables["Soot_Docs"].Rows)
            {
                if (dr["Type_Child"].ToString() == "23")
                {
                    int IDsert = int.Parse(dr["ID_Child"].ToString());
                    foreach (Sert sert in page1.MW.LV_Sert_All.Items)
                    {
                        if (sert.IDsert == IDsert)
                        {
                            page1.LV_001.Items.Add(sert);
                            break;
                        }
                    }
                }
            }
        }

        public static void Page1_Rabota(GALLERIO.Page1 page1)
        {
            Page1_Clear(page1);
            
            // Only TB_Long is shown, for the full name of the work.
            page1.TB_Long.Visibility = Visibility.Visible;
            page1.LB_LongName.Content = "Полное наименование работы";
            page1.LB_LongName.Visibility = Visibility.Visible;
            page1.Size_TB_long_second = 200;
            page1.Height = 200;

            // Replaces page1.DS with a DataSet named "0" that holds only a Rabota table. It lacks
            // the Soot_Docs table that the picking layouts read.
            page1.DS = new DataSet();
            page1.DS.DataSetName = "0";
            DataTable dt = new DataTable();
            dt.TableName = "Rabota";
            dt.Columns.Add("ID");
            dt.Columns.Add("Rabota");
            page1.DS.Tables.Add(dt);
        }

        public static void Page1_OGR(GALLERIO.Page1 page1)
        {
            Page1_Clear(page1);

            // Only the LB_LongName caption is made visible. Every input stays collapsed from
            // Page1_Clear.
            page1.LB_LongName.Content = "Для ОЖР";
            page1.LB_LongName.Visibility = Visibility.Visible;
            page1.Size_TB_long_second = 200;
            page1.Height = 200;
        }

        public static void Page1_Shema(GALLERIO.Page1 page1)
        {
            // Document form with a name and an На field, each 250, a number limited to 50, a date
            // in DP_01 and a read-only file counter in TB_002. Only the counter gets an explicit
            // tab index, which is 9.
            Page1_Clear(page1);

            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.LB_ShortName.Content = "Наименование";
            page1.TB_Short.Visibility = Visibility.Visible;
            page1.Size_TB_short = 250;
            page1.LB_LongName.Visibility = Visibility.Visible;
            page1.LB_LongName.Content = "На";
            page1.TB_Short_Second.Visibility = Visibility.Visible;
            page1.Size_TB_short_second = 250;
            page1.LB_LongName_Second.Visibility = Visibility.Visible;
            page1.LB_LongName_Second.Content = "Номер";
            page1.TB_Long_Second.Visibility = Visibility.Visible;
            page1.Size_TB_long_second = 50;
            page1.LB_001.Visibility = Visibility.Visible;
            page1.LB_001.Content = "Дата";
            page1.DP_01.Visibility = Visibility.Visible;
            page1.LB_002.Visibility = Visibility.Visible;
            page1.LB_002.Content = "Файл";
            page1.TB_002.Visibility = Visibility.Visible;
            page1.TB_002.IsReadOnly = true;
            page1.Size_TB_002 = 10;
            page1.TB_002.Text = "Count: 0";
            page1.TB_002.TabIndex = 9;
            // This follows the counter menu pattern again, with its own Name, CM_Shem_Podbor.
            ContextMenu CM = new ContextMenu();
            CM.Name = "CM_Shem_Podbor";
            page1.TB_002.ContextMenu = CM;
            MenuItem MI = new MenuItem();

            MI.Header = "Изменить список";

            MI.Click += page1.Red_Spisok_Sopr;
            CM.Items.Add(MI);
            page1.Height = 290;
        }

        public static void Page1_Soglasovanie(GALLERIO.Page1 page1)
        {
            // Same as Page1_Shema without the На row. Its counter menu is named
            // CM_Soglasovanie_Podbor.
            Page1_Clear(page1);

            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.LB_ShortName.Content = "Наименование";
            page1.TB_Short.Visibility = Visibility.Visible;
            page1.Size_TB_short = 250;

            page1.LB_LongName_Second.Visibility = Visibility.Visible;
            page1.LB_LongName_Second.Content = "Номер";
            page1.TB_Long_Second.Visibility = Visibility.Visible;
            page1.Size_TB_long_second = 50;
            page1.LB_001.Visibility = Visibility.Visible;
            page1.LB_001.Content = "Дата";
            page1.DP_01.Visibility = Visibility.Visible;
            page1.LB_002.Visibility = Visibility.Visible;
            page1.LB_002.Content = "Файл";
            page1.TB_002.Visibility = Visibility.Visible;
            page1.TB_002.IsReadOnly = true;
            page1.Size_TB_002 = 10;
            page1.TB_002.Text = "Count: 0";
            page1.TB_002.TabIndex = 9;
            ContextMenu CM = new ContextMenu();
            CM.Name = "CM_Soglasovanie_Podbor";
            page1.TB_002.ContextMenu = CM;
            MenuItem MI = new MenuItem();

            MI.Header = "Изменить список";

            MI.Click += page1.Red_Spisok_Sopr;
            CM.Items.Add(MI);
            page1.Height = 290;
        }

        public static void Page1_Expertiza(GALLERIO.Page1 page1)
        {
            // Same fields as Page1_Soglasovanie. Its counter menu is named CM_Expertiza_Podbor.
            Page1_Clear(page1);

            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.LB_ShortName.Content = "Наименование";
            page1.TB_Short.Visibility = Visibility.Visible;
            page1.Size_TB_short = 250;

            page1.LB_LongName_Second.Visibility = Visibility.Visible;
            page1.LB_LongName_Second.Content = "Номер";
            page1.TB_Long_Second.Visibility = Visibility.Visible;
            page1.Size_TB_long_second = 50;
            page1.LB_001.Visibility = Visibility.Visible;
            page1.LB_001.Content = "Дата";
            page1.DP_01.Visibility = Visibility.Visible;
            page1.LB_002.Visibility = Visibility.Visible;
            page1.LB_002.Content = "Файл";
            page1.TB_002.Visibility = Visibility.Visible;
            page1.TB_002.IsReadOnly = true;
            page1.Size_TB_002 = 10;
            page1.TB_002.Text = "Count: 0";
            page1.TB_002.TabIndex = 9;
            ContextMenu CM = new ContextMenu();
            CM.Name = "CM_Expertiza_Podbor";
            page1.TB_002.ContextMenu = CM;
            MenuItem MI = new MenuItem();

            MI.Header = "Изменить список";

            MI.Click += page1.Red_Spisok_Sopr;
            CM.Items.Add(MI);
            page1.Height = 290;
        }

        public static void Page1_Ispitanie(GALLERIO.Page1 page1)
        {
            // Same fields as Page1_Soglasovanie. Its counter menu is named CM_Ispitanie_Podbor.
            Page1_Clear(page1);

            page1.LB_ShortName.Visibility = Visibility.Visible;
            page1.LB_ShortName.Content = "Наименование";
            page1.TB_Short.Visibility = Visibility.Visible;
            page1.Size_TB_short = 250;

            page1.LB_LongName_Second.Visibility = Visibility.Visible;
            page1.LB_LongName_Second.Content = "Номер";
            page1.TB_Long_Second.Visibility = Visibility.Visible;
            page1.Size_TB_long_second = 50;
            page1.LB_001.Visibility = Visibility.Visible;
            page1.LB_001.Content = "Дата";
            page1.DP_01.Visibility = Visibility.Visible;
            page1.LB_002.Visibility = Visibility.Visible;
            page1.LB_002.Content = "Файл";
            page1.TB_002.Visibility = Visibility.Visible;
            page1.TB_002.IsReadOnly = true;
            page1.Size_TB_002 = 10;
            page1.TB_002.Text = "Count: 0";
            page1.TB_002.TabIndex = 9;
            ContextMenu CM = new ContextMenu();
            CM.Name = "CM_Ispitanie_Podbor";
            page1.TB_002.ContextMenu = CM;
            MenuItem MI = new MenuItem();

            MI.Header = "Изменить список";

            MI.Click += page1.Red_Spisok_Sopr;
            CM.Items.Add(MI);
            page1.Height = 290;
        }
    }
}
