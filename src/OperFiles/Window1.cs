/*
 * Builds a WPF window in code that lists filesAlls with file name and comment columns and works
 * through a context menu. The caller sets filesAlls, calls Start and then Show, which displays the
 * window Start made. Open uses the stored copy under folder when the entry has one and the
 * original path otherwise. Add and Remove change filesAlls itself and redraw the list; when
 * only_view is true they are not put in the menu.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace OperFiles
{
    /// <summary>
    /// Окно прикрепленных файлов записи. Класс обычный (не окно WPF): FilesAll вложен в него и
    /// хранится в записях, поэтому окно строится в коде при Start и показывается в Show.
    /// Список filesAlls правится на месте, вызывающий сохраняет его вместе с записью.
    /// </summary>
    public class Window1
    {
        /// <summary>
        /// Файл записи (строка Files_All): поля - в My.qFilesAll.
        /// </summary>
        public class FilesAll : My.qFilesAll
        {
        }

        /// <summary>
        /// Must be set before Start, which binds the list view to this very list.
        /// </summary>
        public List<FilesAll> filesAlls;

        Window win;

        /// <summary>
        /// folder - папка копий файлов (GipersBDfiles); only_view - без добавления и удаления.
        /// </summary>
        public void Start(OleDbConnection con, bool only_view, string folder)
        {
            win = new Window() { Title = "Файлы", Width = 600, Height = 400, Topmost = My.Class1.topmost };
            DockPanel dp = new DockPanel();
            TextBox tb_comment = new TextBox() { ToolTip = "Комментарий" };
            DockPanel.SetDock(tb_comment, Dock.Top);
            dp.Children.Add(tb_comment);
            ListView lv = new ListView();
            GridView gv = new GridView();
            lv.View = gv;
            gv.Columns.Add(new GridViewColumn() { Header = "Файл", DisplayMemberBinding = new Binding("FileNamefiles") });
            gv.Columns.Add(new GridViewColumn() { Header = "Комментарий", DisplayMemberBinding = new Binding("Commentfiles") });
            // A plain List raises no change events, so Add and Remove call Items.Refresh to redraw
            // the view.
            lv.ItemsSource = filesAlls;
            dp.Children.Add(lv);
            win.Content = dp;

            ContextMenu cm = new ContextMenu();
            lv.ContextMenu = cm;
            MenuItem mi = new MenuItem() { Header = "Открыть" };
            mi.Click += (s, e) =>
            {
                FilesAll f = (FilesAll)lv.SelectedItem;
                if (f == null) return;
                // folder is joined by plain concatenation, so it must end with a separator:
                // "D:\Files\" and "a.pdf" give "D:\Files\a.pdf", while "D:\Files" would give
                // "D:\Filesa.pdf".
                string path = f.GipersBDfiles != "" ? folder + f.GipersBDfiles : f.GipersOrigfiles;
                // UseShellExecute opens the file in whatever program the system associates with
                // its type.
                Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
            };
            cm.Items.Add(mi);
            // In view-only mode the menu keeps only Open.
            if (only_view) return;

            mi = new MenuItem() { Header = "Добавить" };
            mi.Click += (s, e) =>
            {
                System.Windows.Forms.OpenFileDialog omf1 = new System.Windows.Forms.OpenFileDialog();
                omf1.Title = "Выберите или введите имя файла";
                if (omf1.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
                // A new entry has ID 0 and an empty stored name, so Open falls back to its
                // original path. The comment is whatever the top box holds at that moment. The
                // hash is the MD5 of the whole file, read into memory at once, as 32 uppercase hex
                // digits.
                filesAlls.Add(new FilesAll()
                {
                    IDfiles = 0,
                    FileNamefiles = Path.GetFileName(omf1.FileName),
                    Commentfiles = tb_comment.Text,
                    GipersBDfiles = "",
                    GipersOrigfiles = omf1.FileName,
                    Heshfiles = Convert.ToHexString(MD5.HashData(File.ReadAllBytes(omf1.FileName)))
                });
                lv.Items.Refresh();
            };
            cm.Items.Add(mi);
            mi = new MenuItem() { Header = "Удалить" };
            mi.Click += (s, e) =>
            {
                if (lv.SelectedItem == null) return;
                filesAlls.Remove((FilesAll)lv.SelectedItem);
                lv.Items.Refresh();
            };
            cm.Items.Add(mi);
        }

        public void Show()
        {
            win.Show();
        }
    }
}
