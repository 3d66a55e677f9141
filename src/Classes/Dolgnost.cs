/*
 * Adds a position's ID and name (IDd, Named) to a Fizic person; the constructor fills the
 * inherited person fields through their notifying setters.
 */
namespace GALLERIO.Classes
{
    public class Dolgnost : Fizic
    {
        public int IDd { get; set; }
        public string Named { get; set; }

        public Dolgnost(int idd, string name, int iD_Fizic, string nameF, string surnameF, string fathernameF, string inn, string nrs)
        {
            this.IDd = idd;
            this.Named = name;
            this.IDf = iD_Fizic;
            this.Namef = nameF;
            this.Surnamef = surnameF;
            this.Fathernamef = fathernameF;
            this.INNf = inn;
            this.NRSf = nrs;
        }
    }
}
