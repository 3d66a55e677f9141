/*
 * Holds one AVK record that extends a Material, and through it an EdIzm unit, with its own fields,
 * a second unit pair and two collections of Pasp and Sert items. The constructor hands the
 * material and unit fields to Material's constructor, then assigns most of them again with the
 * same values, so the order of those lines does not change the result. Only IDe and Namee,
 * inherited from EdIzm, raise PropertyChanged. The properties declared here and in Material are
 * plain auto-properties, so bound controls see their changes only when they read them again.
 */
namespace GALLERIO.Classes
{
    public class AVK : Material
    {
        public int IDavk { get; set; }
        public double Vavk { get; set; }
        public int IDedizm { get; set; }
        /// <summary>
        /// IDedizm and Nameedizm are separate from the inherited IDe and Namee. The constructor
        /// fills each pair from its own parameters, so the two pairs can differ.
        /// </summary>
        public string Nameedizm { get; set; }
        /// <summary>
        /// Stored as text exactly as given; nothing here parses or checks the date.
        /// </summary>
        public string Dateavk { get; set; }
        public int RRD { get; set; }
        public string Osmotravk { get; set; }
        public string Svoystvaavk { get; set; }
        public int ID_ListRRD { get; set; }
        public string Nomeravk { get; set; }
        public string Sernomavk { get; set; }
        public string NNavk { get; set; }
        public string Commentaryavk { get; set; }
        /// <summary>
        /// Both collections are kept as the references the caller passes in, so items added or
        /// removed through the caller's instance show up here, and a null argument leaves the
        /// property null.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<Classes.Pasp> Pasps { get; set; }
        public System.Collections.ObjectModel.ObservableCollection<Classes.Sert> Serts { get; set; }
        

        public AVK(int idavk, double vavk, string dateavk, int rrd, int iDm, string namem, string type01m, string edIzmTypem,
           string type02m, string type03m, string type04m, string type05m, string type06m, string type07m
           , string type08m, string type09m, string type10m, string gostm, string tum, int iDe, string namee, int idedizm, string nameedizm,
           string typeallm, string osmotravk, string svoystvaavk, int iD_ListRRD, string nomeravk,
           string sernomavk, string nNavk, string commentaryavk, System.Collections.ObjectModel.ObservableCollection<Classes.Pasp> pasps, System.Collections.ObjectModel.ObservableCollection<Classes.Sert> serts
            ) : base(iDm, namem, type01m, edIzmTypem, type02m, type03m, type04m, type05m,
                     type06m, type07m, type08m, type09m, type10m, gostm, tum, iDe, namee, typeallm)
        {
            this.IDavk = idavk;
            this.Vavk = vavk;
            this.Dateavk = dateavk;
            this.RRD = rrd;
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
            this.Namee = namee;
            this.IDedizm = idedizm;
            this.Nameedizm = nameedizm;
            this.Typeallm = typeallm;
            this.Osmotravk = osmotravk;
            this.Svoystvaavk = svoystvaavk;
            this.ID_ListRRD = iD_ListRRD;
            this.Nomeravk = nomeravk;
            this.Sernomavk = sernomavk;
            this.NNavk = nNavk;
            this.Commentaryavk = commentaryavk;
            this.Pasps = pasps;
            this.Serts = serts;
        }
    }
}
