/*
 * Extends Roly with an id, a full name, an address and an email, all set by one constructor on top
 * of the role id and name.
 */
namespace GALLERIO.Classes
{
    public class Urics:Roly
    {
      
        /// <summary>
        /// Passes idr and namer to Roly, which sets them first. The next two lines then set IDr and
        /// Namer again with the same values through Roly's notifying setters.
        /// </summary>
        public Urics(int idu,string fullname, string adresUr, string email, int idr, string namer) : base(idr,namer)
        {
            this.IDr= idr;
            this.Namer= namer;
            this.IDu= idu;
            this.Fullname = fullname;
            this.AdresUr = adresUr;
            this.Email = email;
        }

        /// <summary>
        /// Unlike Roly's properties, these are plain auto-properties and raise no PropertyChanged.
        /// </summary>
        public int IDu { get; set; }
        public string Fullname { get; set; }
        public string AdresUr { get; set; }
        public string Email { get; set; }






    }
}
