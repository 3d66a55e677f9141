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
        /// Names the copy by a new GUID with the source's extension, so no two copies share a
        /// name; the name depends on the working directory.
        /// </summary>
        public static string copy_file_to_base(string from_full)
        {
            // A file name without a dot keeps an empty extension.
            string ext = Path.GetExtension(from_full);
            string filename = Guid.NewGuid().ToString() + ext;


            string to_full = Directory.GetCurrentDirectory() + "\\Files\\" + filename;

            Directory.CreateDirectory(Directory.GetCurrentDirectory() + "\\Files");
            File.Copy(from_full, to_full);

            return filename;
        }
    }
}
