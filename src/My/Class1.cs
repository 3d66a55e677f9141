using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;

namespace My
{
    public static class Class1
    {
        public static int is_new;

        public static bool topmost;
        /// <summary>
        /// Names the copy by the current OLE Automation date, so two copies in the same tick
        /// collide and File.Copy throws; the name depends on the working directory.
        /// </summary>
        public static string copy_file_to_base(string from_full)
        {
            int dot = from_full.LastIndexOf(".");
            // A path without a dot keeps an empty extension.
            string ext = dot >= 0 ? from_full.Remove(0, dot) : "";
            string filename = DateTime.Now.ToOADate().ToString().Replace(",", ".") + ext;


            string to_full = Directory.GetCurrentDirectory() + "\\Files\\" + filename;

            Directory.CreateDirectory(Directory.GetCurrentDirectory() + "\\Files");
            File.Copy(from_full, to_full);

            return filename;
        }
    }
}
