/*
 * Holds process-wide static state: a shared OleDb connection, an ACE connection-string prefix, an
 * ini file path, and integer IDs that start at zero.
 */
using System.Data.OleDb;
using System.IO;

namespace My
{
    public static class Perem
    {
       
        public static OleDbConnection con;
        public static string con_string_start = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source= ";
        /// <summary>
        /// Set from the working directory when the class is first initialized, so later directory
        /// changes don't move it.
        /// </summary>
        public static string ini_file = Directory.GetCurrentDirectory() + "\\BD.ini";

        //для ИСПОЛНИТЕЛЯ details
        public static int IspMat_ID = 0;
        public static int IspNorm_ID = 0;
        public static int IspIspit_ID = 0;
        public static int IspSogl_ID = 0;
        public static int IspShem_ID = 0;
        public static int IspExpert_ID = 0;
    }
}
