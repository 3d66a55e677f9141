/*
 * Extends the person-on-project record in two steps: FizicsObjectsCategory adds IDfoc and IDuoc,
 * and FizicsRRDCategory adds IDfrc on top. Each constructor forwards its arguments down the chain
 * to Fizics_UricsProject, Dolgnost and Fizic, then sets most inherited properties again with the
 * same values. As a result, person fields raise PropertyChanged more than once during
 * construction. Named reaches the object only through the base constructors.
 */
using OperFiles;
using System.Collections.Generic;
using static OperFiles.Window1;

namespace GALLERIO.Classes
{
    public class FizicsObjectsCategory : Fizics_UricsProject
    {
        public int IDfoc { get; set; }

        public int IDuoc { get; set; }
        /// <summary>
        /// Arguments take surname before name, the same order Fizics_UricsProject expects, so they
        /// are forwarded unchanged.
        /// </summary>
        public FizicsObjectsCategory(int idfoc, int iduoc, int idfu, int iD_UricsProject, int iD_DolgnostAll,
            int iD_FizicsAll, string surname, string name, string fathername, string inn, string nrs, string Named,
            string dateot, string datedo, string nomer, List<OperFiles.Window1.FilesAll> filesprikaz) : base(idfu,
            iD_UricsProject, iD_DolgnostAll, iD_FizicsAll, surname, name, fathername, inn,
            nrs, Named, dateot, datedo, nomer, filesprikaz)
        {
            this.IDfoc = idfoc;
            this.IDuoc = iduoc;
            this.IDfu = idfu;
            this.ID_UricsProject = iD_UricsProject;
            this.IDd = iD_DolgnostAll;
            this.IDf = iD_FizicsAll;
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

    public class FizicsRRDCategory : FizicsObjectsCategory
    {

        public int IDfrc { get; set; }
        /// <summary>
        /// IDfrc comes first and the rest follow FizicsObjectsCategory's order. Nomerfu is not
        /// reassigned here, so its value is the one set by Fizics_UricsProject's constructor.
        /// </summary>
        public FizicsRRDCategory(int iDfrc, int idfoc, int iduoc, int idfu, int iD_UricsProject, int iD_DolgnostAll,
            int iD_FizicsAll, string surname, string name, string fathername, string inn, string nrs, string Named,
            string dateot, string datedo, string nomer, List<OperFiles.Window1.FilesAll> filesprikaz) : base(idfoc,
            iduoc, idfu,
            iD_UricsProject, iD_DolgnostAll, iD_FizicsAll, surname, name, fathername, inn,
            nrs, Named, dateot, datedo, nomer, filesprikaz)
        {
            this.IDfrc = iDfrc;
            this.IDfoc = idfoc;
            this.IDuoc = iduoc;
            this.IDfu = idfu;
            this.ID_UricsProject = iD_UricsProject;
            this.IDd = iD_DolgnostAll;
            this.IDf = iD_FizicsAll;
            this.Surnamef = surname;
            this.Namef = name;
            this.Fathernamef = fathername;
            this.INNf = inn;
            this.NRSf = nrs;
            this.DateOTfu = dateot;
            this.DateDOfu = datedo;
            this.Filesprikaz = filesprikaz;
        }
    }
}
