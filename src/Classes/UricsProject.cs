/*
 * Adds IDup and ID_Project to Urics. The constructor hands the shared values to Urics and then
 * sets every property itself, the new ones included.
 */
namespace GALLERIO.Classes
{
    public class UricsProject : Urics
    {
        /// <summary>
        /// ID
        /// </summary>
        public int IDup { get; set; }

        /// <summary>
        /// Принадлежность к какому проекту
        /// </summary>
        public int ID_Project { get; set; }



        /// <summary>
        /// The argument order differs from Urics: idup and iD_Project come first and idr and namer
        /// last, so callers must match this signature, not the base one.
        /// </summary>
        public UricsProject(int idup, int idU, int iD_Project, string fullname, string adresUr, string email,int idr,string namer) : base(idU, fullname, adresUr, email,idr,namer)
        {
            this.IDr = idr;
            this.Namer = namer;
            this.IDup = idup;
            this.IDu = idU;
            this.ID_Project = iD_Project;
            this.Fullname = fullname;
            this.AdresUr = adresUr;
            this.Email = email;
        }



    }
}
