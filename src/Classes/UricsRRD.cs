/*
 * Last step of the Roly, Urics, UricsProject and UricsObjects chain, adding IDurrd and IDrrd. Its
 * constructor takes twelve values, forwards ten to UricsObjects and then assigns all twelve.
 */
namespace GALLERIO.Classes
{
    public class UricsRRD : UricsObjects
    {  
        /// <summary>
        /// For example, new UricsRRD(5, 7, 3, 4, 2, 1, 9, …) sets IDurrd 5, IDrrd 7, IDuo 3, IDo 4,
        /// IDup 2, IDu 1 and ID_Project 9, then the texts, the role id and the role name.
        /// </summary>
        public UricsRRD(int idurrd,int idrrd, int iduo,int ido, int idup,int idU, int iD_Project, string fullname,string adresUr,string email,int idr,string namer) : base(iduo,ido,idup,idU,iD_Project,fullname,adresUr,email,idr,namer)
        {
         

            this.IDurrd = idurrd;
            this.IDrrd = idrrd;
            this.IDuo = iduo;
            this.IDo = ido;
            this.IDr = idr;
            this.Namer = namer;
            this.IDup = idup;
            this.IDu =idU;
            this.ID_Project = iD_Project;
            this.Fullname = fullname;
            this.AdresUr = adresUr;
            this.Email = email;
        }

        /// <summary>
        /// Plain auto-properties, so changing them later raises no PropertyChanged, unlike IDr and
        /// Namer from Roly.
        /// </summary>
        public int IDurrd { get; set; }
        public int IDrrd { get; set; }


    }
}
