/*
 * Backs one WPF form page whose mode, Type_Int, decides which table a record is saved to and which
 * boxes are read. OK_Save builds SQL text from the boxes: an INSERT when Red_Int is 0, otherwise
 * an UPDATE of row Red_Int. Several modes insert early to get the new ID they need for links.
 * Save_new_files and Update_files store ListFiles entries in Files_All and keep their Files_Soot
 * links in step, while picker modes 22 and 24 add pending links to the Soot_Docs table of the
 * shared DS. The caller sets the public fields before showing the page in a NavigationWindow,
 * which the page then minimizes or closes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Data;
using OperFiles;
using My;
using System.IO;
using System.Windows;
using System.Windows.Controls;

using System.Windows.Navigation;
using RedBdAccess;
using GALLERIO.Classes;

namespace GALLERIO
{
    public partial class Page1 : Page
    {
        /// <summary>
        /// DS is shared by reference with any picker page opened from Red_Spisok_Sopr. For modes
        /// 12, 22 and 24 it must hold a Soot_Docs table with ID, Type_Parent, ID_Parent, Type_Child
        /// and ID_Child columns, where an ID of "0" marks a link not yet written to the database.
        /// </summary>
        public object OBJECT; public DataTable DTt; public DataSet DS;
        /// <summary>
        /// ListFiles is the same list object handed to OperFiles.Window1, so entries added there
        /// are seen here. Entries whose IDfiles is 0 are treated as new and are changed in place
        /// when saved. Raznoe must be an ObservableCollection&lt;OGR_SELECT&gt; for mode 25, since
        /// OK_Save casts it without a check.
        /// </summary>
        public List<OperFiles.Window1.FilesAll> ListFiles; public object Raznoe;

        /// <summary>
        /// Each Size_ field caps the length of the text box with the matching name, and the
        /// TextChanged handlers at the end of the page enforce it. They start at 1, so a box whose
        /// limit the caller does not raise holds a single character.
        /// </summary>
        public int Size_TB_short = 1;
        public int Size_TB_short_second = 1;
        public int Size_TB_long_second = 1;
        public int Size_TB_001 = 1;
        public int Size_TB_002 = 1;
        public int Size_TB_003 = 1;
        public int Size_TB_004 = 1;
        public int Size_TB_005 = 1;
        public int Size_TB_006 = 1;
        public int Size_TB_007 = 1;
        public int Size_TB_008 = 1;
        public int Size_TB_009 = 1;
        public int Size_TB_010 = 1;
        public int Size_TB_011 = 1;
        public int Size_TB_012 = 1;

        /// <summary>
        /// Type_Int selects which branch of OK_Save, BT_1_Click and the TextChanged filters runs.
        /// Proj_Int, Obj_Int, RRD_Int and Cat_Int are parent IDs copied into the key columns of the
        /// chosen table, and which one is used depends on the mode: for example, mode 2 writes
        /// Proj_Int into ID_Project and mode 17 writes Cat_Int into ID_Category.
        /// </summary>
        public int Type_Int = 0;
        public int Proj_Int = 0;
        public int Obj_Int = 0;
        public int RRD_Int = 0;
        public int Cat_Int = 0;
        /// <summary>
        /// Red_Int of 0 means a new record; any other value is the ID used in WHERE ID = ... when
        /// updating. In picker modes 22 and 24 it is instead the ID of the mode 12 record that new
        /// Soot_Docs rows point to.
        /// </summary>
        public int Red_Int = 0;

        

        /// <summary>
        /// Only loads the XAML. Every public field keeps its default until the caller assigns it,
        /// so the caller must set them before the user can press OK.
        /// </summary>
        public Page1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The picker code reads LV_Razdels, LV_Pasp_All and LV_Sert_All from MW, so MW must be set
        /// before those menus or buttons are used.
        /// </summary>
        public MainWindow MW;

        /// <summary>
        /// Doubles each single quote so that user text can sit inside a '...' SQL literal, and
        /// turns null into an empty string. Example: O'Hara becomes O''Hara, which the database
        /// reads back as O'Hara.
        /// </summary>
        private static string Esc(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Writes every ListFiles entry whose IDfiles is 0. For each one it copies the source file
        /// into the store when no stored path exists, inserts a Files_All row, then links that row
        /// to ID_Parent through Files_Soot with Type_Int as Category_Parent. Entries with a
        /// non-zero ID are skipped, so a second call does not insert a file twice. It must run
        /// after the parent record has an ID, because that ID becomes the link's ID_Parent.
        /// </summary>
        private void Save_new_files(int ID_Parent)
        {
            foreach (OperFiles.Window1.FilesAll filesAll in ListFiles)
            {
                if (filesAll.IDfiles == 0)
                {
                    string tabl = "Files_All";
                    string fill_1 = filesAll.FileNamefiles;
                    string fill_2 = filesAll.Commentfiles;
                    string fill_3 = filesAll.GipersOrigfiles;
                    // Only an empty stored path triggers the copy. The path the copy returns is
                    // kept on the entry, so a later save reuses it instead of copying again.
                    if (filesAll.GipersBDfiles == "")
                    {
                        filesAll.GipersBDfiles = Class1.copy_file_to_base(fill_3);
                    }
                    string fill_4 = filesAll.GipersBDfiles;
                    string fill_5 = filesAll.Heshfiles;
                    string fill_itog = "FileName, Comment, GipersBD, GipersOrig, Hesh";
                    // Values follow the column order in fill_itog, so the stored path (fill_4)
                    // comes before the original path (fill_3) even though the variables are
                    // numbered the other way.
                    string fill_itog2 = "'" + Esc(fill_1) + "', '" + Esc(fill_2) + "', '" + Esc(fill_4) + "', '" + Esc(fill_3) + "','"+ Esc(fill_5) + "'";
                    string vipolnenie = "INSERT INTO " + tabl + "(" + fill_itog + ") VALUES (" + fill_itog2 + "); ";
                    // The returned text is parsed as the new Files_All ID. If it is not a number,
                    // int.Parse throws and the remaining entries are not saved.
                    int id_files = int.Parse(Get.Insert_Get_Identity(Perem.con, vipolnenie));

                    // Writing the ID back marks the entry as saved and lets Update_files match it
                    // when it compares links.
                    filesAll.IDfiles = id_files;

                    tabl = "Files_Soot";
                    fill_itog = "Category_Parent, ID_Parent, ID_Files";
                    // Category_Parent is the page mode, so the same ID_Parent in two different
                    // tables gives two separate sets of links. Example: mode 21 with parent 7
                    // writes 21, 7 and the new file ID.
                    fill_itog2 = Type_Int.ToString() + ", " + ID_Parent.ToString() + ", " + id_files.ToString();
                    vipolnenie = "INSERT INTO " + tabl + "(" + fill_itog + ") VALUES (" + fill_itog2 + "); ";
                    Get.Vipolnit(Perem.con, vipolnenie);
                }
            }
        }
        /// <summary>
        /// Saves new files first, then reads every Files_Soot link for this mode and record and
        /// deletes each link whose ID_Files matches no ListFiles entry. Because saving comes first,
        /// the links just written are in the set read back, and each matches its entry through the
        /// ID written back to it, so none of them is removed. Only link rows are deleted; Files_All
        /// rows stay. The parameter hides the field of the same name.
        /// </summary>
        private void Update_files(int Red_Int)
        {
            Save_new_files(Red_Int);

            // Column 0 is ID_Files, which is compared with the entries; column 1 is the link row's
            // own ID, which is used for the delete.
            string vipolnenie = "SELECT ID_Files, ID FROM Files_Soot WHERE Category_Parent = " + Type_Int.ToString() + " AND ID_Parent = " + Red_Int.ToString();
            DataTable dt = Get.Get_Table(Perem.con, vipolnenie);

            foreach (DataRow dr in dt.Rows)
            {
                bool findFiles = false;
                foreach (OperFiles.Window1.FilesAll filesAll in ListFiles)
                {
                    // The file ID is read as text and parsed once per entry. A null ID_Files gives
                    // an empty string, and int.Parse throws on it.
                    if (filesAll.IDfiles == int.Parse(dr[0].ToString()))
                    {
                        findFiles = true;
                        break;
                    }
                }
                if (!findFiles)
                {
                    // Example: stored links to files 4 and 9, with ListFiles holding only file 4,
                    // removes the link row for file 9.
                    vipolnenie = "DELETE * FROM Files_Soot WHERE ID = " + dr[1].ToString();
                    Get.Vipolnit(Perem.con, vipolnenie);
                }
            }
        }




        /// <summary>
        /// Runs the block for the current Type_Int. The block sets tabl and up to three SQL
        /// fragments: fill_1 is the column list, fill_2 the VALUES list and fill_3 the SET list. A
        /// block returns early, saving nothing, when a required box is empty. Modes 8, 21, 23 and
        /// 27 to 30 insert new records themselves to get the ID for links, as does mode 25 for a
        /// new item, and then return. Modes 22 and 24 only close the window. The remaining modes
        /// reach the shared INSERT or UPDATE at the end.
        /// </summary>
        private void OK_Save(object sender, RoutedEventArgs e)
        {
            string tabl = "Projects", fill_1 = "", fill_2 = "", fill_3 = "", fill_4 = "";
            // Mode 1 needs both names; an empty box returns before any SQL runs.
            if (Type_Int == 1)
            {
                if (TB_Short.Text.Length == 0) { return; }
                if (TB_Long.Text.Length == 0) { return; }
                tabl = "Projects"; fill_1 = "ShortName, LongName"; fill_2 = "'" + Esc(TB_Short.Text) + "', '" + Esc(TB_Long.Text) + "'";
                fill_3 = "ShortName = '" + Esc(TB_Short.Text) + "', LongName = '" + Esc(TB_Long.Text) + "'";
                if (Red_Int != 0)
                {
                    fill_1 = "ShortName = '" + TB_Short.Text + "', LongName = '" + TB_Long.Text + "'";
                    fill_4 = "WHERE ID = " + Red_Int.ToString();
                }
            }
            // Mode 2 takes its project from Proj_Int, which is written unquoted into ID_Project.
            if (Type_Int == 2)
            {
                if (TB_Short.Text.Length == 0) { return; }
                if (TB_Long.Text.Length == 0) { return; }
                tabl = "Objects"; fill_1 = "ShortName, LongName, ID_Project"; fill_2 = "'" + Esc(TB_Short.Text) + "','" + Esc(TB_Long.Text) + "'," + Proj_Int.ToString();
                fill_3 = "ShortName = '" + Esc(TB_Short.Text) + "', LongName = '" + Esc(TB_Long.Text) + "'";
                // A new record needs a project, but an edit goes on even with Proj_Int at 0.
                // Example: Proj_Int 0 with Red_Int 0 returns, while Proj_Int 0 with Red_Int 5
                // updates row 5.
                if (Proj_Int == 0 && Red_Int == 0) { return; }
            }
            if (Type_Int == 3)
            {
                if (TB_Short.Text.Length == 0) { return; }
                if (TB_Long.Text.Length == 0) { return; }
                tabl = "Razdels"; fill_1 = "ShortName, LongName, ID_Object"; fill_2 = "'" + Esc(TB_Short.Text) + "','" + Esc(TB_Long.Text) + "'," + Obj_Int.ToString();
                fill_3 = "ShortName = '" + Esc(TB_Short.Text) + "', LongName = '" + Esc(TB_Long.Text) + "'";
                // Stops only when Obj_Int, Proj_Int and Red_Int are all 0. If any one of them is
                // non-zero the save goes on, and the INSERT writes Obj_Int as it is.
                if (Obj_Int == 0 && Proj_Int == 0 && Red_Int == 0) { return; }
            }
            // Mode 4 needs the first two boxes. TB_Long_Second, TB_001 and TB_002 may be empty and
            // are then saved as empty strings.
            if (Type_Int == 4)
            {
                if (TB_Short.Text.Length == 0) { return; }
                if (TB_Short_Second.Text.Length == 0) { return; }
                tabl = "Fizics_All"; fill_1 = "Surname, Name, Fathername, INN, NRS";
                fill_3 = "Surname = '" + Esc(TB_Short.Text) + "', Name = '" + Esc(TB_Short_Second.Text) +
                    "', Fathername = '" + Esc(TB_Long_Second.Text) + "', INN = '" + Esc(TB_001.Text) + "', NRS = '" + Esc(TB_002.Text) + "'";
                fill_2 = "'" + Esc(TB_Short.Text) + "', '" + Esc(TB_Short_Second.Text) + "', '" +
                    Esc(TB_Long_Second.Text) + "', '" + Esc(TB_001.Text) + "', '" + Esc(TB_002.Text) + "'";
            }
            // Mode 5 needs all three boxes. fill_3 is built only for an edit, which is the one
            // case in which it is read.
            if (Type_Int == 5)
            {
                if (TB_Short.Text.Length == 0) { return; }
                if (TB_Short_Second.Text.Length == 0) { return; }
                if (TB_Long_Second.Text.Length == 0) { return; }
                tabl = "Urics_All"; fill_1 = "Fullname, AdresUr, Email";
                fill_2 = "'" + Esc(TB_Short.Text) + "', '" + Esc(TB_Short_Second.Text) + "', '" + Esc(TB_Long_Second.Text) + "'";
                if (Red_Int != 0)
                {
                    fill_3 = "Fullname = '" + Esc(TB_Short.Text) + "', AdresUr = '" + Esc(TB_Short_Second.Text) + "', Email = '" + Esc(TB_Long_Second.Text) + "'";
                    fill_4 = "WHERE ID = " + Red_Int.ToString();
                }
            }

            if (Type_Int == 6)
            {
                // A combo item's Name carries its code after a three-character prefix; the prefix
                // is cut and the rest is parsed. Example: an item named abc17 gives 17. With
                // nothing selected the cast yields null and reading Name throws, so the combo must
                // have a selection.
                int cb1 = int.Parse(((ComboBoxItem)CB_1.SelectedValue).Name.Substring(3));
                int cb2 = int.Parse(((ComboBoxItem)CB_2.SelectedValue).Name.Substring(3));
                // Mode 6 writes three numeric codes, all unquoted: Proj_Int and the two combo
                // selections.
                tabl = "Urics_Projects"; fill_1 = "ID_Project, ID_Urics, ID_Roly"; fill_2 = Proj_Int.ToString() + ", " + cb1.ToString() + ", " + cb2.ToString();
                if (Red_Int != 0)
                {
                    fill_3 = "ID_Project = " + Proj_Int.ToString() + ", ID_Urics = " + cb1.ToString() + ", ID_Roly = " + cb2.ToString();
                }
            }

            // Mode 7 saves one required name.
            if (Type_Int == 7)
            {
                if (TB_Short.Text.Length == 0) { return; }
                tabl = "Dolgnost_All"; fill_1 = "Name"; fill_2 = "'" + Esc(TB_Short.Text) + "'";
                if (Red_Int != 0)
                {
                    fill_3 = "Name = '" + Esc(TB_Short.Text) + "'";
                    fill_4 = "WHERE ID = " + Red_Int.ToString();
                }
            }

            // Mode 8 reads its two codes from CB_1 and CB_2 and its two dates from DP_01 and
            // DP_02. SelectedDate.ToString() gives an empty string when no date is picked;
            // otherwise it gives the date in the current culture's format, which is quoted into
            // the SQL.
            if (Type_Int == 8)
            {
                int cb1 = int.Parse(((ComboBoxItem)CB_1.SelectedValue).Name.Substring(3));
                int cb2 = int.Parse(((ComboBoxItem)CB_2.SelectedValue).Name.Substring(3));
                string dp1 = DP_01.SelectedDate.ToString(); string dp2 = DP_02.SelectedDate.ToString();
                tabl = "Fizics_UricsProjects";
                if (Red_Int == 0)
                {
                    // Here Proj_Int goes into ID_UricsProjects.
                    fill_1 = "ID_UricsProjects, ID_FizicsAll, ID_DolgnostAll, DateOT, DateDO";
                    fill_2 = Proj_Int.ToString() + ", " + cb1.ToString() + ", " + cb2.ToString() + ", '" + dp1 + "', '" + dp2 + "'";
                    // This kind is written and finished here, so its new ID can be passed to
                    // Save_new_files. The shared INSERT at the end of the method is not reached.
                    string vipolnenie = "INSERT INTO " + tabl + "(" + fill_1 + ") VALUES (" + fill_2 + "); ";
                    // The returned text is the new row's ID, which the file links written next
                    // need as their ID_Parent.
                    int r = int.Parse(Get.Insert_Get_Identity(Perem.con, vipolnenie));
                    Save_new_files(r);
                    // Class1.is_new receives the mode just saved before the host window is
                    // minimized, the same steps the end of the method takes on the shared path.
                    Class1.is_new = Type_Int;
                    // The page must be the direct Content of a NavigationWindow, as the pickers in
                    // Red_Spisok_Sopr set up. With any other parent this line or the next one
                    // fails.
                    var parent = (NavigationWindow)this.Parent;
                    parent.WindowState = WindowState.Minimized;
                    return;
                }
                else
                {
                    // An edit reconciles the file links first; the shared UPDATE at the end of the
                    // method then updates the record itself.
                    Update_files(Red_Int);
                    fill_3 = "ID_FizicsAll = " + cb1.ToString() + ", ID_DolgnostAll =  " + cb2.ToString() + ", DateOT =  '" + dp1 + "', DateDO =  '" + dp2 + "'";
                    fill_4 = "WHERE ID = " + Red_Int.ToString();
                }
            }

            // Modes 9 and 10 each save a single required name into their own table.
            if (Type_Int == 9)
            {
                if (TB_Short.Text.Length == 0) { return; }
                tabl = "Roly_All"; fill_1 = "Name"; fill_3 = "Name = '" + Esc(TB_Short.Text) + "'";
                fill_2 = "'" + Esc(TB_Short.Text) + "'";
                if (Red_Int != 0)
                {
                    fill_3 = "Name = '" + Esc(TB_Short.Text) + "'";
                }
            }

            if (Type_Int == 10)
            {
                if (TB_Short.Text.Length == 0) { return; }
                tabl = "EdIzm_All"; fill_1 = "Name"; fill_3 = "Name = '" + Esc(TB_Short.Text) + "'";
                fill_2 = "'" + Esc(TB_Short.Text) + "'";
                if (Red_Int != 0)
                {
                    fill_3 = "Name = '" + Esc(TB_Short.Text) + "'";
                }
            }

            // Mode 11 needs only the name. CB_3's code goes into EdIzm_Type01 unquoted, and every
            // other box may be empty.
            if (Type_Int == 11)
            {
                if (TB_Short.Text.Length == 0) { return; }
                int cb3 = int.Parse(((ComboBoxItem)CB_3.SelectedValue).Name.Substring(3));
                // Boxes map to columns shifted by one: TB_Short_Second feeds Type01, TB_001 to
                // TB_009 feed Type02 to Type10, and TB_010 and TB_011 feed GOST and TU. Example:
                // TB_004 lands in Type05.
                tabl = "Material_All"; fill_1 = "Name,Type01,EdIzm_Type01,Type02,Type03,Type04,Type05,Type06,Type07,Type08,Type09,Type10,GOST,TU";
                fill_2 = "'" + Esc(TB_Short.Text) + "','" + Esc(TB_Short_Second.Text) + "'," + cb3.ToString() + ",'" + Esc(TB_001.Text) + "','" + Esc(TB_002.Text) + "','" +
                    Esc(TB_003.Text) + "','" + Esc(TB_004.Text) + "','" + Esc(TB_005.Text) + "','" + Esc(TB_006.Text) + "','" + Esc(TB_007.Text) + "','" + Esc(TB_008.Text) + "','" + Esc(TB_009.Text) + "','"
                    + Esc(TB_010.Text) + "','" + Esc(TB_011.Text) + "'";
                if (Red_Int != 0)
                {
                    // The SET list keeps the same box-to-column mapping as the VALUES list above.
                    fill_3 = "Name = '" + Esc(TB_Short.Text) + "',Type01 = '" + Esc(TB_Short_Second.Text) + "',EdIzm_Type01 = " + cb3.ToString() +
                        ",Type02 = '" + Esc(TB_001.Text) + "',Type03 = '" + Esc(TB_002.Text) + "',Type04 = '" + Esc(TB_003.Text) +
                        "',Type05 = '" + Esc(TB_004.Text) + "',Type06 = '" + Esc(TB_005.Text) + "',Type07 = '" + Esc(TB_006.Text) + "',Type08 = '" + Esc(TB_007.Text) + "',Type09 = '" + Esc(TB_008.Text) +
                        "',Type10 = '" + Esc(TB_009.Text) + "',GOST = '" + Esc(TB_010.Text) + "',TU = '" + Esc(TB_011.Text) + "'";

                }
            }

            // Mode 12 needs CB_1 and CB_3 selected and a number in TB_Short_Second, and RRD_Int
            // goes into RRD. An edit also brings the stored Soot_Docs links in line with DS. For a
            // new record, Save_To_Soot_Docs writes the links after the shared INSERT.
            if (Type_Int == 12)
            {
                int cb1 = int.Parse(((ComboBoxItem)CB_1.SelectedValue).Name.Substring(3));
                // TB_Short_Second is filtered to parseable input for this type; an empty quantity
                // returns, as the page's other required fields do.
                if (!double.TryParse(TB_Short_Second.Text, out double tb0)) { return; }
                int cb3 = int.Parse(((ComboBoxItem)CB_3.SelectedValue).Name.Substring(3));
                // CB_4 and CB_5 are read as their displayed text, not as item codes, and are
                // quoted as strings.
                string dp1 = DP_01.SelectedDate.ToString(); string cb4 = Esc(CB_4.Text); string cb5 = Esc(CB_5.Text);
                var cb6Item = (ComboBoxItem)CB_6.SelectedValue;
                // CB_6 is optional: with no selection its code is 0. CB_1 and CB_3, by contrast,
                // must have a selection.
                int cb6 = 0; if (cb6Item != null) { cb6 = int.Parse(cb6Item.Name.Substring(3)); }

                string tb5 = Esc(TB_005.Text); string tb6 = Esc(TB_006.Text); string tb7 = Esc(TB_007.Text); string tb8 = Esc(TB_008.Text);

                tabl = "AVK"; fill_1 = "DateP,V,Mat,RRD,EdIzm,Osmotr,Svoystva,ID_ListRRD,Nomer,Serial,Nomnumb,Comment";
                // The number is formatted in the current culture and any comma is turned into a
                // dot so that the SQL literal parses. Example: 2.5 in a culture that writes 2,5
                // becomes 2.5 in the statement.
                fill_2 = "'" + dp1 + "'," + tb0.ToString().Replace(",", ".") + "," + cb1.ToString() + "," + RRD_Int.ToString() +
                    "," + cb3.ToString() + ",'" + cb4 + "','" + cb5 + "'," + cb6.ToString() + ",'" + tb5 + "','" + tb6 + "','" + tb7 + "','" + tb8 + "'";
                if (Red_Int != 0)
                {
                    fill_3 = "DateP = '" + dp1 + "',V = " + tb0.ToString().Replace(",", ".") + ",Mat = " + cb1.ToString() + ",RRD = " + RRD_Int.ToString() +
                    ",EdIzm = " + cb3.ToString() + ",Osmotr = '" + cb4 + "',Svoystva = '" + cb5 + "',ID_ListRRD = " + cb6.ToString() +
                    ",Nomer = '" + tb5 + "',Serial = '" + tb6 + "',Nomnumb = '" + tb7 + "',Comment = '" + tb8 + "'";
                    // dd is a snapshot of the link rows stored for this record, taken before any
                    // of the changes below.
                    string vipolnenie = "SELECT ID FROM Soot_Docs WHERE Type_Parent = 12 AND ID_Parent = " + Red_Int.ToString() + ";";
                    DataTable dd = Get.Get_Table(Perem.con, vipolnenie);
                    // When no rows are left in memory, every stored link for this record is
                    // deleted at once.
                    if (DS.Tables["Soot_Docs"].Rows.Count == 0)
                    {
                        vipolnenie = "DELETE * FROM Soot_Docs WHERE Type_Parent = 12 AND ID_Parent = " + Red_Int.ToString() + ";";
                        Get.Vipolnit(Perem.con, vipolnenie);
                    }
                    foreach (DataRow dtr in DS.Tables["Soot_Docs"].Rows)
                    {
                        // Rows still carrying ID 0 were added by a picker page, and they are
                        // inserted here with this record as parent.
                        if (dtr["ID"].ToString() == "0")
                        {
                            vipolnenie = "INSERT INTO Soot_Docs (Type_Parent, ID_Parent, Type_Child, ID_Child) VALUES (12, " + Red_Int.ToString() + ", " + dtr["Type_Child"].ToString() + ", " + dtr["ID_Child"].ToString() + ");";
                            Get.Vipolnit(Perem.con, vipolnenie);
                        }
                        // Stored links whose ID matches no in-memory row are deleted. The rows
                        // inserted just above are not in the dd snapshot, so this pass never
                        // removes them. The scan sits inside the loop over DS rows, so it runs
                        // only when DS has rows. Example: stored links 3 and 8, with only row 3
                        // left in DS, deletes link 8.
                        bool findID = false;
                        foreach (DataRow dcr in dd.Rows)
                        {
                            findID = false;
                            foreach (DataRow dtrr in DS.Tables["Soot_Docs"].Rows)
                            {
                                if (dtrr["ID"].ToString() == dcr["ID"].ToString())
                                {
                                    findID = true;
                                    break;
                                }
                            }
                            if (!findID)
                            {
                                vipolnenie = "DELETE * FROM Soot_Docs WHERE ID = " + dcr["ID"].ToString() + ";";
                                Get.Vipolnit(Perem.con, vipolnenie);
                            }
                        }
                    }
                }
            }

            // Mode 13 links CB_1's code with Obj_Int.
            if (Type_Int == 13)
            {
                int cb1 = int.Parse(((ComboBoxItem)CB_1.SelectedValue).Name.Substring(3));
                tabl = "Urics_Objects"; fill_1 = "ID_Urics_Projects, ID_Objects";
                fill_2 = cb1.ToString() + ", " + Obj_Int.ToString();
                if (Red_Int != 0)
                {
                    fill_3 = "ID_Urics_Projects = " + cb1.ToString() + ", ID_Objects = " + Obj_Int.ToString();
                }
            }

            // Mode 14 needs a name and writes Obj_Int into ID_UricsObjects.
            if (Type_Int == 14)
            {
                if (TB_Short.Text.Length == 0) { return; }
                tabl = "Category"; fill_1 = "Name, ID_UricsObjects"; fill_2 = "'" + Esc(TB_Short.Text) + "', " + Obj_Int.ToString();
                if (Red_Int != 0)
                {
                    fill_3 = "Name = '" + Esc(TB_Short.Text) + "', ID_UricsObjects = " + Obj_Int.ToString();
                }
            }

            // Mode 15 pairs CB_1's code with Obj_Int, which is written into the column spelled
            // ID_Catgory.
            if (Type_Int == 15)
            {
                int cb1 = int.Parse(((ComboBoxItem)CB_1.SelectedValue).Name.Substring(3));
                tabl = "FizicsObjects_Category"; fill_1 = "ID_FizicsUricsProjects, ID_Catgory";
                fill_2 = cb1.ToString() + ", " + Obj_Int.ToString();
                if (Red_Int != 0)
                {
                    fill_3 = "ID_FizicsUricsProjects = " + cb1.ToString() + ", ID_Catgory = " + Obj_Int.ToString();
                }
            }

            // Mode 16 pairs RRD_Int with CB_1's code.
            if (Type_Int == 16)
            {
                int cb1 = int.Parse(((ComboBoxItem)CB_1.SelectedValue).Name.Substring(3));
                tabl = "Urics_RRD"; fill_1 = "ID_RRD, ID_UricsObjects";
                fill_2 = RRD_Int.ToString() + ", " + cb1.ToString();
                if (Red_Int != 0)
                {
                    fill_3 = "ID_RRD = " + RRD_Int.ToString() + ", ID_UricsObjects = " + cb1.ToString();
                }
            }

            // Mode 17 pairs CB_1's code with Cat_Int.
            if (Type_Int == 17)
            {
                int cb1 = int.Parse(((ComboBoxItem)CB_1.SelectedValue).Name.Substring(3));
                tabl = "FizicsRRD_Category"; fill_1 = "ID_FizicsObjects_Category, ID_Category";
                fill_2 = cb1.ToString() + ", " + Cat_Int.ToString();
                if (Red_Int != 0)
                {
                    fill_3 = "ID_FizicsObjects_Category = " + cb1.ToString() + ", ID_Category = " + Cat_Int.ToString();
                }
            }
            // Modes 18 and 31 save into Shablons_All a file picked by BT_1_Click, whose full path
            // waits in LB_LongName_Second. The file is copied on every save, edits included, and
            // the path the copy returns goes into Giper. Type is the mode number and Act is
            // written as 0.
            if (Type_Int == 18)
            {
                string fill_5 = Esc(Class1.copy_file_to_base(LB_LongName_Second.Content.ToString()));
                tabl = "Shablons_All"; fill_1 = "Type, ID_Parents, Giper, Comment, Act";
                fill_2 = "18, " + RRD_Int.ToString() + ", '" + fill_5 + "', '" + Esc(TB_Long.Text) + "', 0";
                if (Red_Int != 0)
                {
                    fill_3 = "Type = 18, ID_Parents = " + RRD_Int.ToString() + ", Giper = '" + fill_5 + "', Comment = '" + Esc(TB_Long.Text) + "', Act = 0";
                }
            }
            // Mode 19 needs both boxes, which are saved as Shifr and Opisanie.
            if (Type_Int == 19)
            {
                if (TB_Short.Text.Length == 0) { return; }
                if (TB_Long.Text.Length == 0) { return; }
                tabl = "Normativ_All"; fill_1 = "Shifr, Opisanie";
                fill_2 = "'" + Esc(TB_Short.Text) + "', '" + Esc(TB_Long.Text) + "'";
                fill_3 = "Shifr = '" + Esc(TB_Short.Text) + "', Opisanie = '" + Esc(TB_Long.Text) + "'";
                if (Red_Int != 0)
                {
                    fill_1 = "Shifr = '" + TB_Short.Text + "', Opisanie = '" + TB_Long.Text + "'";
                    fill_4 = "WHERE ID = " + Red_Int.ToString();
                }
            }

            // Mode 20 needs Shifr and Name. The date comes from DP_02, TB_002 is not read, and
            // Giper is written as an empty string on both insert and edit. After the shared save
            // the page stays open, so each further OK while Red_Int is 0 inserts another row.
            if (Type_Int == 20)
            {
                if (TB_Short.Text.Length == 0) { return; }
                if (TB_Short_Second.Text.Length == 0) { return; }
                string dates = DP_02.SelectedDate.ToString();
                tabl = "RRD_List"; fill_1 = "ID_RRD, Shifr, Name, GIP, Url, Datel, Giper, Numberl";
                fill_2 = RRD_Int.ToString() + ", '" + Esc(TB_Short.Text) + "', '" + Esc(TB_Short_Second.Text) + "', '" + Esc(TB_Long_Second.Text) + "', '"
                    + Esc(TB_001.Text) + "', '" + dates + "', '', '" + Esc(TB_003.Text) + "'";
                fill_3 = "Shifr = '" + Esc(TB_Short.Text) + "', Name = '" + Esc(TB_Short_Second.Text) + "', GIP = '" + Esc(TB_Long_Second.Text) +
                    "', Url = '" + Esc(TB_001.Text) + "', Datel = '" + dates + "', Giper = '', Numberl = '" + Esc(TB_003.Text) + "'";
            }

            // Modes 21 and 23 share the same fields and differ only in table name. Each value is
            // paired with a 0 or 1 flag from its check box, stored in TrigDateOT, TrigDateDO and
            // TrigV.
            if (Type_Int == 21)
            {
                if (TB_Short.Text.Length == 0) { return; }
                if (TB_Short_Second.Text.Length == 0) { return; }
                string name = Esc(TB_Short.Text);
                string nomer = Esc(TB_Short_Second.Text);
                string dateOT = DP_00.SelectedDate.ToString();
                int trigDateOT = 0;
                // IsChecked is a nullable bool. The cast expects a two-state box, because a null
                // state would make it throw.
                if ((bool)CHB_01.IsChecked)
                {
                    trigDateOT = 1;
                }
                string dateDO = DP_01.SelectedDate.ToString();
                // When no end date is picked, the picker's DisplayDateStart is saved instead; if
                // that is unset too, the string stays empty.
                if (dateDO == "")
                {
                    dateDO = DP_01.DisplayDateStart.ToString();
                }
                int trigDateDO = 0;
                if ((bool)CHB_02.IsChecked)
                {
                    trigDateDO = 1;
                }
                // An empty quantity is saved as 0, the page's default.
                double.TryParse(TB_002.Text, out double volume);
                int trigV = 0;
                if ((bool)CHB_03.IsChecked)
                {
                    trigV = 1;
                }
                string kommenta = Esc(TB_003.Text);

                tabl = "Pasp";
                if (Red_Int == 0)
                {
                    fill_1 = "Name, Nomer, DateOT, TrigDateOT, DateDO, TrigDateDO, V, TrigV, Comment";
                    fill_2 = "'" + name + "', '" + nomer + "', '" + dateOT + "', " + trigDateOT.ToString() + ", '" + dateDO + "', " +
                              trigDateDO.ToString() + ", " + volume.ToString().Replace(",", ".") + ", " + trigV.ToString() + ", '" + kommenta + "'";
                    // A new record is inserted here so that its ID can become ID_Parent for the
                    // files, and the shared INSERT is not reached.
                    string vipolnenie = "INSERT INTO " + tabl + "(" + fill_1 + ") VALUES (" + fill_2 + "); ";
                    int r = int.Parse(Get.Insert_Get_Identity(Perem.con, vipolnenie));
                    Save_new_files(r);
                    Class1.is_new = Type_Int;
                    var parent = (NavigationWindow)this.Parent;
                    parent.WindowState = WindowState.Minimized;
                    return;
                }
                else
                {
                    // An edit reconciles the file links, then falls through to the shared UPDATE.
                    Update_files(Red_Int);
                    fill_3 = "Name = '" + name + "', Nomer = '" + nomer + "', DateOT = '" + dateOT + "', TrigDateOT = " + trigDateOT.ToString() + ", DateDO = '" + dateDO + "', TrigDateDO = "
                         + trigDateDO.ToString() + ", V = " + volume.ToString().Replace(",", ".") + ", TrigV = " + trigV.ToString() + ", Comment = '" + kommenta + "'";
                }
            }

            // Mode 22 is the picker for mode 12. The links chosen with BT_1_Click are already rows
            // in the shared DS, so OK only closes the window.
            if (Type_Int == 22)
            {
                var parent = (NavigationWindow)this.Parent;
                parent.Close();
                return;
            }

            // Mode 23 has the same fields, checks and flags as mode 21 and saves them to Sert.
            if (Type_Int == 23)
            {
                if (TB_Short.Text.Length == 0) { return; }
                if (TB_Short_Second.Text.Length == 0) { return; }
                string name = Esc(TB_Short.Text);
                string nomer = Esc(TB_Short_Second.Text);
                string dateOT = DP_00.SelectedDate.ToString();
                int trigDateOT = 0;
                if ((bool)CHB_01.IsChecked)
                {
                    trigDateOT = 1;
                }
                string dateDO = DP_01.SelectedDate.ToString();
                if (dateDO == "")
                {
                    dateDO = DP_01.DisplayDateStart.ToString();
                }
                int trigDateDO = 0;
                if ((bool)CHB_02.IsChecked)
                {
                    trigDateDO = 1;
                }
                // An empty quantity is saved as 0, the page's default.
                double.TryParse(TB_002.Text, out double volume);
                int trigV = 0;
                if ((bool)CHB_03.IsChecked)
                {
                    trigV = 1;
                }
                string kommenta = Esc(TB_003.Text);

                tabl = "Sert";
                if (Red_Int == 0)
                {
                    fill_1 = "Name, Nomer, DateOT, TrigDateOT, DateDO, TrigDateDO, V, TrigV, Comment";
                    fill_2 = "'" + name + "', '" + nomer + "', '" + dateOT + "', " + trigDateOT.ToString() + ", '" + dateDO + "', " +
                              trigDateDO.ToString() + ", " + volume.ToString().Replace(",", ".") + ", " + trigV.ToString() + ", '" + kommenta + "'";
                    string vipolnenie = "INSERT INTO " + tabl + "(" + fill_1 + ") VALUES (" + fill_2 + "); ";
                    int r = int.Parse(Get.Insert_Get_Identity(Perem.con, vipolnenie));
                    Save_new_files(r);
                    Class1.is_new = Type_Int;
                    var parent = (NavigationWindow)this.Parent;
                    parent.WindowState = WindowState.Minimized;
                    return;
                }
                else
                {
                    // The edit path repeats the steps of Update_files inline: new files are saved,
                    // then links missing from ListFiles are deleted.
                    Save_new_files(Red_Int);

                    string vipolnenie = "SELECT ID_Files, ID FROM Files_Soot WHERE Category_Parent = " + Type_Int.ToString() + " AND ID_Parent = " + Red_Int.ToString();
                    DataTable dt = Get.Get_Table(Perem.con, vipolnenie);

                    foreach (DataRow dr in dt.Rows)
                    {
                        bool findFiles = false;
                        foreach (OperFiles.Window1.FilesAll filesAll in ListFiles)
                        {
                            if (filesAll.IDfiles == int.Parse(dr[0].ToString()))
                            {
                                findFiles = true;
                                break;
                            }
                        }
                        if (!findFiles)
                        {
                            vipolnenie = "DELETE * FROM Files_Soot WHERE ID = " + dr[1].ToString();
                            Get.Vipolnit(Perem.con, vipolnenie);
                        }
                    }

                    tabl = "Sert";
                    fill_3 = "Name = '" + name + "', Nomer = '" + nomer + "', DateOT = '" + dateOT + "', TrigDateOT = " + trigDateOT.ToString() + ", DateDO = '" + dateDO + "', TrigDateDO = "
                         + trigDateDO.ToString() + ", V = " + volume.ToString().Replace(",", ".") + ", TrigV = " + trigV.ToString() + ", Comment = '" + kommenta + "'";
                }
            }
            // Mode 24 mirrors mode 22 for Sert items: OK only closes the window.
            if (Type_Int == 24)
            {
                var parent = (NavigationWindow)this.Parent;
                parent.Close();
                return;
            }
            // Mode 25 keeps the caller's Raznoe collection in step with the OGR_SELECT table. A
            // new item gets ID_OGR from Cat_Int and Rabota from TB_Long; every other field starts
            // at 0, an empty string or an empty collection.
            if (Type_Int == 25)
            {
                if (TB_Long.Text.Length == 0) { return; }
                if (Red_Int == 0)
                {
                    OGR_SELECT ogrosmotr = new OGR_SELECT() { IDzogr = 0, ID_OGRzogr = Cat_Int, IDTypeRabotzogr = 0, IspMatzogr = 0, IspNormzogr = 0, IspPrilzogr = 0, IspShemzogr = 0, Rabotazogr = TB_Long.Text, Startzogr = "", Stopzogr = "",
                        IspMat = new ObservableCollection<IspMat>(), IspNorm = new ObservableCollection<IspNorm>(), IspSogl = new ObservableCollection<IspSogl>(), IspIspit = new ObservableCollection<IspIspit>(), IspExpert = new ObservableCollection<IspExpert>(), IspShema = new ObservableCollection<IspShema>() };
                    List<OGR_SELECT> OGR_SELECT_Temp = ((ObservableCollection<OGR_SELECT>)Raznoe).ToList();
                    string vipolnenie = "INSERT INTO OGR_SELECT (ID_OGR, Rabota) VALUES (" + ogrosmotr.ID_OGRzogr.ToString() + ", '" + Esc(ogrosmotr.Rabotazogr) + "')";
                    // The new row's ID is stored on the item before the item is added to Raznoe,
                    // so the item enters the collection with its database ID.
                    ogrosmotr.IDzogr = int.Parse(Get.Insert_Get_Identity(Perem.con, vipolnenie));
                    OGR_SELECT_Temp.Add(ogrosmotr);
                    ((ObservableCollection<OGR_SELECT>)Raznoe).Add(ogrosmotr);
                    Class1.is_new = Type_Int;
                    var parent = (NavigationWindow)this.Parent;
                    parent.WindowState = WindowState.Minimized;
                    return;
                }
                else
                {
                    List<OGR_SELECT> OGR_SELECT_Temp = ((ObservableCollection<OGR_SELECT>)Raznoe).ToList();
                    // Red_Int must be the IDzogr of an item in Raznoe. Find returns the first
                    // match, whose Rabotazogr is set to the new text before the shared UPDATE
                    // writes the same text.
                    OGR_SELECT ogr = OGR_SELECT_Temp.Find(ogrr => ogrr.IDzogr == Red_Int);
                    ogr.Rabotazogr = TB_Long.Text;
                    tabl = "OGR_SELECT"; fill_3 = "Rabota = '" + Esc(ogr.Rabotazogr) + "'";
                }
            }
            // Mode 26 saves only RRD_Int, into RRD.
            if (Type_Int == 26)
            {
                tabl = "OGR"; fill_1 = "RRD"; fill_2 = RRD_Int.ToString(); fill_3 = "RRD = " + RRD_Int.ToString();
            }
            // Modes 27 to 30 follow one pattern: required text, an optional date and, for a new
            // record, a Soot_Docs link to the RRD_Int record with Type_Parent 3 and the mode as
            // Type_Child, plus any new files.
            if (Type_Int == 27)
            {
                if (TB_Short.Text.Length == 0) { return; }
                if (TB_Short_Second.Text.Length == 0) { return; }
                string fill_2_1 = "'" + Esc(TB_Short.Text) + "'"; string fill_2_2 = "'" + Esc(TB_Short_Second.Text) + "'"; string fill_2_3 = "'" + Esc(TB_Long_Second.Text) + "'";
                string fill_2_4 = DP_01.SelectedDate.ToString();
                // An unpicked date becomes the unquoted word NULL so that the column gets no date,
                // while a picked date is quoted. Example: no date gives NULL; a picked date gives
                // its text in single quotes.
                if (fill_2_4 == "") { fill_2_4 = "NULL"; } else { fill_2_4 = "'" + fill_2_4 + "'"; }
                tabl = "Shema"; fill_1 = "Naimenovanie, Na, Nomer, DateOT";
                if (Red_Int == 0)
                {
                    fill_2 = fill_2_1 + "," + fill_2_2 + "," + fill_2_3 + "," + fill_2_4;
                    string vipolnenie = "INSERT INTO " + tabl + "(" + fill_1 + ") VALUES (" + fill_2 + ");";
                    int idshem = int.Parse(Get.Insert_Get_Identity(Perem.con, vipolnenie));
                    // Example: mode 27 saved as row 40 under RRD_Int 5 writes the link 3, 5, 27,
                    // 40.
                    vipolnenie = "INSERT INTO Soot_Docs (Type_Parent, ID_Parent, Type_Child, ID_Child) VALUES (3," + RRD_Int.ToString() + "," + Type_Int.ToString()+ "," + idshem.ToString() + ");";
                    Get.Vipolnit(Perem.con, vipolnenie);
                    Save_new_files(idshem);
                    Class1.is_new = Type_Int;
                    var parent = (NavigationWindow)this.Parent;
                    parent.WindowState = WindowState.Minimized;
                    return;
                }
                else
                {
                    Update_files(Red_Int);
                    // The fill_2_x parts already carry their quotes, or are NULL, so they are
                    // joined into the SET list as they are.
                    fill_3 = "Naimenovanie = " + fill_2_1 + ", Na = " + fill_2_2 + ", Nomer = " + fill_2_3 + ", DateOT = " + fill_2_4;
                }
            }
            // Mode 28 takes its number from TB_Long_Second; TB_Short_Second is not read in this
            // mode.
            if (Type_Int == 28)
            {
                if (TB_Short.Text.Length == 0) { return; }
                if (TB_Long_Second.Text.Length == 0) { return; }
                string fill_2_1 = "'" + Esc(TB_Short.Text) + "'"; string fill_2_2 = "'" + Esc(TB_Long_Second.Text) + "'";
                string fill_2_3 = DP_01.SelectedDate.ToString();
                if (fill_2_3 == "") { fill_2_3 = "NULL"; } else { fill_2_3 = "'" + fill_2_3 + "'"; }
                tabl = "Soglasovanie"; fill_1 = "Naimenovanie, Nomer, DateOT";
                if (Red_Int == 0)
                {
                    fill_2 = fill_2_1 + "," + fill_2_2 + "," + fill_2_3;
                    string vipolnenie = "INSERT INTO " + tabl + "(" + fill_1 + ") VALUES (" + fill_2 + ");";
                    int idsogl = int.Parse(Get.Insert_Get_Identity(Perem.con, vipolnenie));
                    vipolnenie = "INSERT INTO Soot_Docs (Type_Parent, ID_Parent, Type_Child, ID_Child) VALUES (3," + RRD_Int.ToString() + "," + Type_Int.ToString() + "," + idsogl.ToString() + ");";
                    Get.Vipolnit(Perem.con, vipolnenie);
                    Save_new_files(idsogl);
                    Class1.is_new = Type_Int;
                    var parent = (NavigationWindow)this.Parent;
                    parent.WindowState = WindowState.Minimized;
                    return;
                }
                else
                {
                    Update_files(Red_Int);
                    fill_3 = "Naimenovanie = " + fill_2_1 + ", Nomer = " + fill_2_2 + ", DateOT = " + fill_2_3;
                }
            }
            // Mode 29 has the same steps as mode 28 and saves to Expertiza.
            if (Type_Int == 29)
            {
                if (TB_Short.Text.Length == 0) { return; }
                if (TB_Long_Second.Text.Length == 0) { return; }
                string fill_2_1 = "'" + Esc(TB_Short.Text) + "'"; string fill_2_2 = "'" + Esc(TB_Long_Second.Text) + "'";
                string fill_2_3 = DP_01.SelectedDate.ToString();
                if (fill_2_3 == "") { fill_2_3 = "NULL"; } else { fill_2_3 = "'" + fill_2_3 + "'"; }
                tabl = "Expertiza"; fill_1 = "Naimenovanie, Nomer, DateOT";
                if (Red_Int == 0)
                {
                    fill_2 = fill_2_1 + "," + fill_2_2 + "," + fill_2_3;
                    string vipolnenie = "INSERT INTO " + tabl + "(" + fill_1 + ") VALUES (" + fill_2 + ");";
                    int idexpert = int.Parse(Get.Insert_Get_Identity(Perem.con, vipolnenie));
                    vipolnenie = "INSERT INTO Soot_Docs (Type_Parent, ID_Parent, Type_Child, ID_Child) VALUES (3," + RRD_Int.ToString() + "," + Type_Int.ToString()  + "," + idexpert.ToString() + ");";
                    Get.Vipolnit(Perem.con, vipolnenie);
                    Save_new_files(idexpert);
                    Class1.is_new = Type_Int;
                    var parent = (NavigationWindow)this.Parent;
                    parent.WindowState = WindowState.Minimized;
                    return;
                }
                else
                {
                    Update_files(Red_Int);
                    fill_3 = "Naimenovanie = " + fill_2_1 + ", Nomer = " + fill_2_2 + ", DateOT = " + fill_2_3;
                }
            }
            // Mode 30 has the same steps as mode 28 and saves to Ispitanie.
            if (Type_Int == 30)
            {
                if (TB_Short.Text.Length == 0) { return; }
                if (TB_Long_Second.Text.Length == 0) { return; }
                string fill_2_1 = "'" + Esc(TB_Short.Text) + "'"; string fill_2_2 = "'" + Esc(TB_Long_Second.Text) + "'";
                string fill_2_3 = DP_01.SelectedDate.ToString();
                if (fill_2_3 == "") { fill_2_3 = "NULL"; } else { fill_2_3 = "'" + fill_2_3 + "'"; }
                tabl = "Ispitanie"; fill_1 = "Naimenovanie, Nomer, DateOT";
                if (Red_Int == 0)
                {
                    fill_2 = fill_2_1 + "," + fill_2_2 + "," + fill_2_3;
                    string vipolnenie = "INSERT INTO " + tabl + "(" + fill_1 + ") VALUES (" + fill_2 + ");";
                    int idispit = int.Parse(Get.Insert_Get_Identity(Perem.con, vipolnenie));
                    vipolnenie = "INSERT INTO Soot_Docs (Type_Parent, ID_Parent, Type_Child, ID_Child) VALUES (3," + RRD_Int.ToString() + "," + Type_Int.ToString() + "," + idispit.ToString() + ");";
                    Get.Vipolnit(Perem.con, vipolnenie);
                    Save_new_files(idispit);
                    Class1.is_new = Type_Int;
                    var parent = (NavigationWindow)this.Parent;
                    parent.WindowState = WindowState.Minimized;
                    return;
                }
                else
                {
                    Update_files(Red_Int);
                    fill_3 = "Naimenovanie = " + fill_2_1 + ", Nomer = " + fill_2_2 + ", DateOT = " + fill_2_3;
                }
            }
            // Mode 31 has the same steps as mode 18, with 31 as the Type value.
            if (Type_Int == 31)
            {
                string fill_5 = Esc(Class1.copy_file_to_base(LB_LongName_Second.Content.ToString()));
                tabl = "Shablons_All"; fill_1 = "Type, ID_Parents, Giper, Comment, Act";
                fill_2 = "31, " + RRD_Int.ToString() + ", '" + fill_5 + "', '" + Esc(TB_Long.Text) + "', 0";
                if (Red_Int != 0)
                {
                    fill_3 = "Type = 31, ID_Parents = " + RRD_Int.ToString() + ", Giper = '" + fill_5 + "', Comment = '" + Esc(TB_Long.Text) + "', Act = 0";
                }
            }
            // Shared tail for every mode that did not return: a new record is inserted with fill_1
            // and fill_2, and an edit updates the row whose ID is Red_Int with fill_3.
            if (Red_Int == 0)
            {
                string vipolnenie = "INSERT INTO " + tabl + "(" + fill_1 + ") VALUES (" + fill_2 + "); ";
                string id = Get.Insert_Get_Identity(Perem.con, vipolnenie);
                // The pending Soot_Docs rows of a new mode 12 record must point at its ID, so they
                // are written only after the INSERT returns that ID.
                if (Type_Int == 12)
                {
                    Save_To_Soot_Docs(id, DS.Tables["Soot_Docs"]);
                }
            }
            else
            {
                string vipolnenie = "UPDATE " + tabl + " SET " + fill_3 + " WHERE ID = " + Red_Int.ToString();
                Get.Vipolnit(Perem.con, vipolnenie);
            }

            // Mode 20 shows a message and leaves the page open for more entries. Every other mode
            // that gets here records itself in Class1.is_new and minimizes the host window.
            if (Type_Int == 20)
            {
                System.Windows.Forms.MessageBox.Show("Лист записан. Чтобы закрыть меню, нажмите Отмена");
            }
            else
            {
                Class1.is_new = Type_Int;
                var parent = (NavigationWindow)this.Parent;
                parent.WindowState = WindowState.Minimized;
            }
        }

        /// <summary>
        /// Inserts each row of dt whose ID is "0" as a link from mode 12 record ID to that row's
        /// Type_Child and ID_Child. Rows with a real ID are skipped as already stored. ID goes into
        /// the SQL as given, so it must be the numeric text returned by the INSERT.
        /// </summary>
        private void Save_To_Soot_Docs(string ID, DataTable dt)
        {
            foreach(DataRow dtr in dt.Rows)
            {
                if (dtr["ID"].ToString() == "0")
                {
                    string vipolnenie = "INSERT INTO Soot_Docs (Type_Parent, ID_Parent, Type_Child, ID_Child) VALUES (12, " + ID + ", " + dtr["Type_Child"].ToString() + ", " + dtr["ID_Child"].ToString() + ");";
                    Get.Vipolnit(Perem.con, vipolnenie);
                }
            }
        }

        /// <summary>
        /// In mode 20 the window is minimized with Class1.is_new set, as after a save in other
        /// modes. Every other mode closes the window without setting is_new.
        /// </summary>
        private void Cancel_Close(object sender, RoutedEventArgs e)
        {
            var parent = (NavigationWindow)this.Parent;

            if (Type_Int == 20)
            {
                Class1.is_new = Type_Int;
                parent.WindowState = WindowState.Minimized;
            }
            else
                parent.Close();
        }

        /// <summary>
        /// Cuts the text to Size_TB_short characters. Setting Text raises TextChanged again, but
        /// the second pass finds the length within the limit and stops. Example: with a limit of 5,
        /// pasting abcdefgh leaves abcde.
        /// </summary>
        private void TB_Short_textChange(object sender, TextChangedEventArgs e)
        {
            var t1 = Size_TB_short; var r1 = TB_Short;
            if (r1.Text.Length > t1)
            {
                r1.Text = r1.Text.Substring(0, t1);
            }
        }

        /// <summary>
        /// In mode 12 the box must hold a number. While the text is non-empty and does not parse,
        /// the last character is dropped and the caret is moved to the end. Each drop raises
        /// TextChanged again, so characters come off the end until the rest parses. Example: 1a2
        /// becomes 1a, then 1.
        /// </summary>
        private void TB_Short_Second_textChange(object sender, TextChangedEventArgs e)
        {
            var t1 = Size_TB_short_second; var r1 = TB_Short_Second;
            if (r1.Text.Length > t1)
            {
                r1.Text = r1.Text.Substring(0, t1);
            }
            if (Type_Int == 12)
            {
                if ((!double.TryParse(r1.Text, out _))
                       && r1.Text.Length > 0)
                {
                    r1.Text = r1.Text.Substring(0, r1.Text.Length - 1);
                    r1.CaretIndex = r1.Text.Length;
                }
            }
        }

        /// <summary>
        /// The same length cap applies to TB_Long_Second, with Size_TB_long_second.
        /// </summary>
        private void TB_Long_Second_textChange(object sender, TextChangedEventArgs e)
        {
            var t1 = Size_TB_long_second; var r1 = TB_Long_Second;
            if (r1.Text.Length > t1)
            {
                r1.Text = r1.Text.Substring(0, t1);
            }
        }

        /// <summary>
        /// TB_001 to TB_012 each use the Size_TB_ field with the same number.
        /// </summary>
        private void TB_001_textChange(object sender, TextChangedEventArgs e)
        {
            var t1 = Size_TB_001; var r1 = TB_001;
            if (r1.Text.Length > t1)
            {
                r1.Text = r1.Text.Substring(0, t1);
            }
        }

        private void TB_002_textChange(object sender, TextChangedEventArgs e)
        {
            var t1 = Size_TB_002; var r1 = TB_002;
            if (r1.Text.Length > t1)
            {
                r1.Text = r1.Text.Substring(0, t1);
            }
            // Only mode 21 limits TB_002 to numbers, dropping trailing characters as the
            // TB_Short_Second handler does in mode 12. In mode 23 any text is accepted here, and
            // OK_Save saves an unparseable value as 0.
            if (Type_Int == 21)
            {
                if ((!double.TryParse(r1.Text, out _))
                       && r1.Text.Length > 0)
                {
                    r1.Text = r1.Text.Substring(0, r1.Text.Length - 1);
                    r1.CaretIndex = r1.Text.Length;
                }
            }
        }

        private void TB_003_textChange(object sender, TextChangedEventArgs e)
        {
            var t1 = Size_TB_003; var r1 = TB_003;
            if (r1.Text.Length > t1)
            {
                r1.Text = r1.Text.Substring(0, t1);
            }
        }

        private void TB_004_textChange(object sender, TextChangedEventArgs e)
        {
            var t1 = Size_TB_004; var r1 = TB_004;
            if (r1.Text.Length > t1)
            {
                r1.Text = r1.Text.Substring(0, t1);
            }
        }

        private void TB_005_textChange(object sender, TextChangedEventArgs e)
        {
            var t1 = Size_TB_005; var r1 = TB_005;
            if (r1.Text.Length > t1)
            {
                r1.Text = r1.Text.Substring(0, t1);
            }
        }

        private void TB_006_textChange(object sender, TextChangedEventArgs e)
        {
            var t1 = Size_TB_006; var r1 = TB_006;
            if (r1.Text.Length > t1)
            {
                r1.Text = r1.Text.Substring(0, t1);
            }
        }

        private void TB_007_textChange(object sender, TextChangedEventArgs e)
        {
            var t1 = Size_TB_007; var r1 = TB_007;
            if (r1.Text.Length > t1)
            {
                r1.Text = r1.Text.Substring(0, t1);
            }
        }

        private void TB_008_textChange(object sender, TextChangedEventArgs e)
        {
            var t1 = Size_TB_008; var r1 = TB_008;
            if (r1.Text.Length > t1)
            {
                r1.Text = r1.Text.Substring(0, t1);
            }
        }

        private void TB_009_textChange(object sender, TextChangedEventArgs e)
        {
            var t1 = Size_TB_009; var r1 = TB_009;
            if (r1.Text.Length > t1)
            {
                r1.Text = r1.Text.Substring(0, t1);
            }
        }

        private void TB_010_textChange(object sender, TextChangedEventArgs e)
        {
            var t1 = Size_TB_010; var r1 = TB_010;
            if (r1.Text.Length > t1)
            {
                r1.Text = r1.Text.Substring(0, t1);
            }
        }

        private void TB_011_textChange(object sender, TextChangedEventArgs e)
        {
            var t1 = Size_TB_011; var r1 = TB_011;
            if (r1.Text.Length > t1)
            {
                r1.Text = r1.Text.Substring(0, t1);
            }
        }

        private void TB_012_textChange(object sender, TextChangedEventArgs e)
        {
            var t1 = Size_TB_012; var r1 = TB_012;
            if (r1.Text.Length > t1)
            {
                r1.Text = r1.Text.Substring(0, t1);
            }
        }



        /// <summary>
        /// Shared Click handler for context menu items. The Name of the ContextMenu holding the
        /// clicked item selects the action, so the item must sit directly in a named ContextMenu.
        /// </summary>
        public void Red_Spisok_Sopr(object sender, RoutedEventArgs e)
        {
            MenuItem m = (MenuItem)sender;
            ContextMenu menu = (ContextMenu)m.Parent;
            string menuName = menu.Name;
            // These menus open the file window on the same ListFiles object, so the files added or
            // removed there are what OK_Save writes later. The window is given the Files folder
            // under the current directory.
            if (menuName == "CM_Pasp" || menuName == "CM_Sert" || menuName == "CM_Prikaz" || menuName == "CM_Shem_Podbor" || menuName == "CM_Soglasovanie_Podbor" || menuName == "CM_Expertiza_Podbor" || menuName == "CM_Ispitanie_Podbor")
            {
                OperFiles.Window1 w1 = new OperFiles.Window1();
                w1.filesAlls = ListFiles;
                w1.Start(Perem.con, false,System.IO.Directory.GetCurrentDirectory()+"\\Files\\");
                w1.Show();
            }
            // Opens a second Page1 in mode 22 as a picker in its own window. It shares MW, Red_Int
            // and, by reference, DS, so the rows it adds to Soot_Docs appear in this page's table.
            // RRD_Int comes from the item selected in MW.LV_Razdels, which must have a selection.
            if (menu.Name == "CM_Pasp_AVK")
            {
                NavigationWindow win1 = new NavigationWindow();
                Page1 picker = new Page1();
                picker.MW = MW;
                picker.Red_Int = Red_Int;
                picker.Type_Int = 22;
                picker.DS = DS;
                My.page1_.Page1_Pasp_Podbor(picker, MW);
                win1.ResizeMode = ResizeMode.CanResizeWithGrip;
                Razdel razdel = (Razdel)MW.LV_Razdels.SelectedItem;
                picker.RRD_Int = razdel.ID;
                win1.SizeToContent = SizeToContent.WidthAndHeight;
                win1.Content = picker;
                win1.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                win1.Show();
            }
            // The same steps open a mode 24 picker.
            if (menu.Name == "CM_Sert_AVK")
            {
                NavigationWindow win1 = new NavigationWindow();
                Page1 picker = new Page1();
                picker.MW = MW;
                picker.Red_Int = Red_Int;
                picker.Type_Int = 24;
                picker.DS = DS;
                My.page1_.Page1_Sert_Podbor(picker, MW);
                win1.ResizeMode = ResizeMode.CanResizeWithGrip;
                Razdel razdel = (Razdel)MW.LV_Razdels.SelectedItem;
                picker.RRD_Int = razdel.ID;
                win1.SizeToContent = SizeToContent.WidthAndHeight;
                win1.Content = picker;
                win1.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                win1.Show();
            }
            // After a Yes answer, removes the selected item from the list and drops its in-memory
            // Soot_Docs row, matched by Type_Child 21. The database row goes only when mode 12
            // saves an edit, because the snapshot compare no longer finds that ID.
            if (menu.Name == "CM_Pasp_Podbor")
            {
                Pasp pa = (Pasp)LV_001.SelectedItem;
                if (pa == null) { return; }
                if (MessageBox.Show("Удалить?", "Attention", MessageBoxButton.YesNo) == MessageBoxResult.No) { return; }
                foreach (DataRow dr in DS.Tables["Soot_Docs"].Rows)
                {
                    if (dr["Type_Child"].ToString() == "21" && dr["ID_Child"].ToString() == pa.IDpasp.ToString())
                    {
                        DS.Tables["Soot_Docs"].Rows.Remove(dr);
                        DS.Tables["Soot_Docs"].AcceptChanges();
                        // Leaving the loop right after the removal is needed, since changing Rows
                        // during enumeration would throw on the next step.
                        break;
                    }
                }
                LV_001.Items.Remove(pa);
            }
            // The same removal applies to Sert items, with Type_Child 23.
            if (menu.Name == "CM_Sert_Podbor")
            {
                Sert se = (Sert)LV_001.SelectedItem;
                if (se == null) { return; }
                if (MessageBox.Show("Удалить?", "Attention", MessageBoxButton.YesNo) == MessageBoxResult.No) { return; }
                foreach (DataRow dr in DS.Tables["Soot_Docs"].Rows)
                {
                    if (dr["Type_Child"].ToString() == "23" && dr["ID_Child"].ToString() == se.IDsert.ToString())
                    {
                        DS.Tables["Soot_Docs"].Rows.Remove(dr);
                        DS.Tables["Soot_Docs"].AcceptChanges();
                        break;
                    }
                }
                LV_001.Items.Remove(se);
            }
        }

        /// <summary>
        /// Modes 18 and 31 pick a file. Modes 22 and 24 add the item selected in CB_2 to the list
        /// and to DS as a pending link.
        /// </summary>
        private void BT_1_Click(object sender, RoutedEventArgs e)
        {
            if (Type_Int == 18)
            {

                System.Windows.Forms.OpenFileDialog omf1 = new System.Windows.Forms.OpenFileDialog();
                omf1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                omf1.Title = "Выберите или введите имя файла";
                omf1.Filter = "Файл Excel или Word (*.xlsx;*.xlsm;*.xls;*.xlm;*.doc;*.docx)|*.xlsx;*.xlsm;*.xls;*.xlm;*.doc;*.docx";
                omf1.FileName = "";
                omf1.AddExtension = true;
                string NameFile2 = "";
                if (omf1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The button shows the name after the last backslash, and the full path is
                    // kept in LB_LongName_Second for OK_Save. Example: C:\Docs\plan.xlsx shows
                    // plan.xlsx. Cancelling the dialog leaves the earlier choice in place.
                    NameFile2 = omf1.FileName.Substring(omf1.FileName.LastIndexOf("\\") + 1);
                    BT_1.Content = NameFile2;
                    LB_LongName_Second.Content = omf1.FileName;
                }
                else
                {
                    return;
                }
            }

            // Red_Int is the mode 12 record that will own the link, so a link made while that
            // record is new carries ID_Parent 0. When the links are written, the parent ID comes
            // from OK_Save rather than from this column.
            if (Type_Int == 22)
            {
                int cb1 = int.Parse(((ComboBoxItem)CB_2.SelectedValue).Name.Substring(3));
                int idparent = Red_Int;
                int typeparent = 12;
                int typechild = 21;
                foreach (Pasp p in LV_001.Items)
                {
                    // An item already in the list returns before anything is added, so the same
                    // item cannot be linked twice from this page.
                    if (p.IDpasp == cb1) { return; }
                }
                // The item is copied from MW.LV_Pasp_All by ID. If no item there matches, nothing
                // is listed, but the DS row below is still added.
                foreach (var item in MW.LV_Pasp_All.Items)
                {
                    Pasp p = (Pasp)item;
                    if (p.IDpasp == cb1)
                    {
                        LV_001.Items.Add(p);
                    }
                }
                DataRow newdr = DS.Tables["Soot_Docs"].NewRow();
                // ID "0" marks the row as pending. OK_Save in mode 12 inserts such rows and leaves
                // rows with real IDs alone.
                newdr["ID"] = "0";
                newdr["Type_Parent"] = typeparent;
                newdr["ID_Parent"] = idparent;
                newdr["Type_Child"] = typechild;
                newdr["ID_Child"] = cb1;
                DS.Tables["Soot_Docs"].Rows.Add(newdr);
            }
            // The same steps apply to Sert items, with Type_Child 23, taken from MW.LV_Sert_All.
            if (Type_Int == 24)
            {
                int cb1 = int.Parse(((ComboBoxItem)CB_2.SelectedValue).Name.Substring(3));
                int idparent = Red_Int;
                int typeparent = 12;
                int typechild = 23;
                foreach (Sert s in LV_001.Items)
                {
                    if (s.IDsert == cb1) { return; }
                }
                foreach (var item in MW.LV_Sert_All.Items)
                {
                    Sert s = (Sert)item;
                    if (s.IDsert == cb1)
                    {
                        LV_001.Items.Add(s);
                    }
                }
                DataRow newdr = DS.Tables["Soot_Docs"].NewRow();
                newdr["ID"] = "0";
                newdr["Type_Parent"] = typeparent;
                newdr["ID_Parent"] = idparent;
                newdr["Type_Child"] = typechild;
                newdr["ID_Child"] = cb1;
                DS.Tables["Soot_Docs"].Rows.Add(newdr);
            }

            if (Type_Int == 31)
            {

                System.Windows.Forms.OpenFileDialog omf1 = new System.Windows.Forms.OpenFileDialog();
                omf1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                omf1.Title = "Выберите или введите имя файла";
                omf1.Filter = "Файл Excel или Word (*.xlsx;*.xlsm;*.xls;*.xlm;*.doc;*.docx)|*.xlsx;*.xlsm;*.xls;*.xlm;*.doc;*.docx";
                omf1.FileName = "";
                omf1.AddExtension = true;
                string NameFile2 = "";
                if (omf1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    NameFile2 = omf1.FileName.Substring(omf1.FileName.LastIndexOf("\\") + 1);
                    BT_1.Content = NameFile2;
                    LB_LongName_Second.Content = omf1.FileName;
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Maps each flag box to the field it controls: CHB_01 to DP_00, CHB_02 to DP_01 and CHB_03
        /// to TB_002. IsEnabled follows IsChecked, and OK_Save stores the same boxes as the 0 or 1
        /// Trig flags.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox chb = (CheckBox)sender;
            if (chb.Name == "CHB_01")
            {
                DP_00.IsEnabled = (bool)chb.IsChecked;
            }
            if (chb.Name == "CHB_02")
            {
                DP_01.IsEnabled = (bool)chb.IsChecked;
            }
            if (chb.Name == "CHB_03")
            {
                TB_002.IsEnabled = (bool)chb.IsChecked;
            }
        }

        /// <summary>
        /// In mode 12 the selected code is kept in DS.DataSetName. In picker modes 22 and 24 it
        /// selects the CB_2 item with the same Name, so BT_1_Click, which reads CB_2, follows CB_1.
        /// The loop does not stop at the first match, so the last item with an equal Name wins.
        /// </summary>
        private void CB_1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Type_Int == 12)
            {
                var selectedItem = (ComboBoxItem)CB_1.SelectedValue;
                int CodeVal = int.Parse(selectedItem.Name.Substring(3));
                DS.DataSetName = CodeVal.ToString();
            }
            if (Type_Int == 22 || Type_Int == 24) {

                var selectedItem = (ComboBoxItem)CB_1.SelectedValue;

                foreach(ComboBoxItem ci in CB_2.Items)
                {
                    if (ci.Name == selectedItem.Name)
                    {
                        CB_2.SelectedValue = ci;
                    }
                }
            }
        }
    }
}
