/*
 * Adds IDuo and IDo to UricsProject. The single constructor forwards the other arguments up the
 * chain and then assigns all of them again, together with the two new ids.
 */
namespace GALLERIO.Classes
{
    public class UricsObjects : UricsProject
    {  
        public UricsObjects(int iduo,int ido,int idup, int idU,int iD_Project, string fullname,string adresUr,string email,int idr,string namer) : base(idup,idU,iD_Project,fullname,adresUr,email,idr,namer)
        {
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
        /// Plain auto-properties with no change notification. Only the constructor or a later
        /// direct set gives them a value.
        /// </summary>
        public int IDuo { get; set; }
        public int IDo { get; set; }
      

    }
}
