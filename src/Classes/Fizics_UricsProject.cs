/*
 * Links a Dolgnost (a position plus a person) to a project record. It adds its own ID IDfu,
 * ID_UricsProject, the DateOTfu and DateDOfu text, a number and the attached order files.
 */
using OperFiles;
using System.Collections.Generic;

namespace GALLERIO.Classes
{
    public class Fizics_UricsProject : Dolgnost
    {
        public int IDfu { get; set; }
        public int ID_UricsProject { get; set; }
        public string DateOTfu { get; set; }
        public string DateDOfu { get; set; }
        public string Nomerfu { get; set; }
        public List<OperFiles.Window1.FilesAll> Filesprikaz { get; set; }

        /// <summary>
        /// Dolgnost takes name before surname, so the base call swaps surname and name from this
        /// constructor's order. The person fields are then assigned again here with the same
        /// values.
        /// </summary>
        public Fizics_UricsProject(int idfu, int iD_UricsProject, int iD_DolgnostAll, int iD_Fizic, string surname, 
            string name, string fathername, string inn, string nrs, string Named, 
            string dateot, string datedo, string nomer, List<OperFiles.Window1.FilesAll> filesprikaz) : 
            base(iD_DolgnostAll, Named, iD_Fizic, name, surname, fathername, inn, nrs)
        {
            this.IDfu = idfu;
            this.ID_UricsProject = iD_UricsProject;
            this.IDd = iD_DolgnostAll;
            this.IDf = iD_Fizic;
            this.Surnamef = surname;
            this.Namef = name;
            this.Fathernamef = fathername;
            this.INNf = inn;
            this.NRSf = nrs;
            this.DateOTfu = dateot;
            this.DateDOfu = datedo;
            this.Nomerfu = nomer;
            this.Filesprikaz = filesprikaz;
        }
    }
}
