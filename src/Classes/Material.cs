/*
 * Describes a material (IDm, Namem, ten Type fields, EdIzmTypem, GOSTm, TUm, Typeallm) on top of
 * an EdIzm unit, and is the base of AVK. The constructor passes iDe and namee to EdIzm, which
 * raises PropertyChanged for both, then assigns every property, including IDe and Namee again with
 * the same values. The properties declared here are plain, so only IDe and Namee notify bindings.
 */
namespace GALLERIO.Classes
{
    public class Material : EdIzm
    {
        public int IDm { get; set; }
        public string Namem { get; set; }
        public string Type01m { get; set; }
        /// <summary>
        /// EdIzmTypem is a separate text value; the constructor neither derives it from Namee nor
        /// checks it against Namee.
        /// </summary>
        public string EdIzmTypem { get; set; }
        public string Type02m { get; set; }
        public string Type03m { get; set; }
        public string Type04m { get; set; }
        public string Type05m { get; set; }
        public string Type06m { get; set; }
        public string Type07m { get; set; }
        public string Type08m { get; set; }
        public string Type09m { get; set; }
        public string Type10m { get; set; }
        public string GOSTm { get; set; }
        public string TUm { get; set; }
        public string Typeallm { get; set; }
        public Material(int iDm, string namem, string type01m, string edIzmTypem,
            string type02m, string type03m, string type04m, string type05m, string type06m, string type07m
            , string type08m, string type09m, string type10m, string gostm, string tum, int iDe, string namee,
            string typeallm) : base(iDe, namee)
        {
            this.IDm = iDm;
            this.Namem = namem;
            this.Type01m = type01m;
            this.EdIzmTypem = edIzmTypem;
            this.Type02m = type02m;
            this.Type03m = type03m;
            this.Type04m = type04m;
            this.Type05m = type05m;
            this.Type06m = type06m;
            this.Type07m = type07m;
            this.Type08m = type08m;
            this.Type09m = type09m;
            this.Type10m = type10m;
            this.GOSTm = gostm;
            this.TUm = tum;
            this.IDe = iDe;
            this.Namee = namee;
            this.Typeallm = typeallm;
        }
    }
}
