/*
 * Plain record classes, most of them chained by inheritance so that one object carries the fields
 * of every level at once. qMyItem and qFizics implement INotifyPropertyChanged by raising
 * PropertyChanged from each property setter, so data-bound views see every write. Three
 * constructor chains are built: qFizics → qDolgnost → qFizics_UricsProject →
 * qFizicsObjectsCategory → qFizicsRRDCategory, then qEdIzm → qMaterial → qAVK, and qRoly → qUrics
 * → qUricsProject → qUricsObjects → qUricsRRD. At each level the constructor passes its arguments
 * to the base constructor and then assigns many of the same properties again. The remaining
 * classes have only auto-properties and no constructor, so callers fill them with object
 * initializers.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace My
{
    /// <summary>
    /// Each setter stores the value and then raises PropertyChanged with the property's name. No
    /// old and new values are compared, so assigning the same value again still notifies listeners.
    /// </summary>
    public class qMyItem : INotifyPropertyChanged
    {
        /// <summary>
        /// A private auto-property serves as the backing storage for ID. Writing _ID directly from
        /// inside the class changes the value without raising PropertyChanged.
        /// </summary>
        private int _ID { get; set; }
        public int ID
        {
            get { return _ID; }
            set
            {
                _ID = value;
                NotifyPropertyChanged();
            }
        }
        private string _ShortName;
        public string ShortName
        {
            get { return _ShortName; }
            set
            {
                _ShortName = value;
                NotifyPropertyChanged();
            }
        }
        private string _LongName { get; set; }
        public string LongName
        {
            get { return _LongName; }
            set
            {
                _LongName = value;
                NotifyPropertyChanged();
            }
        }
        /// <summary>
        /// CallerMemberName fills propertyName with the calling member's name, for example
        /// "ShortName" when called from the ShortName setter. When no handler is attached, the
        /// null-conditional invoke does nothing.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
    /// <summary>
    /// qFizics declares no constructor, so it has only the implicit parameterless one. qDolgnost
    /// relies on that because it does not call a base constructor explicitly.
    /// </summary>
    public class qFizics : INotifyPropertyChanged
    {
        private int _IDf { get; set; }
        public int IDf
        {
            get { return _IDf; }
            set
            {
                _IDf = value;
                NotifyPropertyChanged();
            }
        }
        private string _Surnamef;
        public string Surnamef
        {
            get { return _Surnamef; }
            set
            {
                _Surnamef = value;
                NotifyPropertyChanged();
            }
        }
        private string _Namef { get; set; }
        public string Namef
        {
            get { return _Namef; }
            set
            {
                _Namef = value;
                NotifyPropertyChanged();
            }
        }
        private string _Fathernamef { get; set; }
        public string Fathernamef
        {
            get { return _Fathernamef; }
            set
            {
                _Fathernamef = value;
                NotifyPropertyChanged();
            }
        }
        /// <summary>
        /// INNf is stored as a string, so leading zeros survive. No length or digit check is
        /// applied.
        /// </summary>
        private string _INNf { get; set; }
        public string INNf
        {
            get { return _INNf; }
            set
            {
                _INNf = value;
                NotifyPropertyChanged();
            }
        }
        /// <summary>
        /// This method and the event are private to qFizics, and C# allows only the declaring class
        /// to invoke an event. Properties added by subclasses (IDd, Named, DateOT and the rest)
        /// therefore raise no PropertyChanged.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
    /// <summary>
    /// This class adds its own IDs, two date strings and Nomerfu on top of the person and qDolgnost
    /// fields it inherits.
    /// </summary>
    public class qFizics_UricsProject : qDolgnost
    {
        public int IDfu { get; set; }
        public int ID_UricsProject { get; set; }
        public string DateOT { get; set; }
        public string DateDO { get; set; }
        public string Nomerfu { get; set; }
        /// <summary>
        /// The parameter order differs between levels: here surname comes before name, while
        /// qDolgnost takes nameF before surnameF. The base call maps name to nameF and surname to
        /// surnameF by position, so reordering either list means updating this call too. Because a
        /// derived constructor body runs after its base constructor, the assignments below override
        /// whatever the base stored.
        /// </summary>
        public qFizics_UricsProject(int idfu, int iD_UricsProject, int iD_DolgnostAll, int iD_FizicsAll, string surname, string name, string fathername, string inn, string Named, string dateot, string datedo, string nomer)
            : base(iD_DolgnostAll, Named, iD_FizicsAll, name, surname, fathername, inn)
        {
            this.IDfu = idfu;
            this.ID_UricsProject = iD_UricsProject;
            // These lines repeat assignments the base constructor has already made, with the same
            // values. The qFizics setters fire PropertyChanged, but no handler can be attached
            // while the object is still being constructed, so nothing is notified.
            this.IDd = iD_DolgnostAll;
            this.IDf = iD_FizicsAll;
            this.Surnamef = surname;
            this.Namef = name;
            this.Fathernamef = fathername;
            this.INNf = inn;
            // DateOT and DateDO are kept exactly as passed. Nothing parses them or checks that one
            // comes before the other.
            this.DateOT = dateot;
            this.DateDO = datedo;
            this.Nomerfu = nomer;
        }
    }
    /// <summary>
    /// Type01m to Type10m are independent strings. Typeallm is stored separately and is not
    /// computed from them.
    /// </summary>
    public class qMaterial : qEdIzm
    {
        public int IDm { get; set; }
        public string Namem { get; set; }
        public string Type01m { get; set; }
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
        /// <summary>
        /// This constructor takes 18 positional parameters, and edIzmTypem sits between type01m and
        /// type02m. A caller passing the ten type values in sequence would shift every value after
        /// type01m by one.
        /// </summary>
        public qMaterial(int iDm, string namem, string type01m, string edIzmTypem, string type02m, string type03m, string type04m, string type05m, string type06m, string type07m, string type08m, string type09m, string type10m, string gostm, string tum, int iDe, string namee, string typeallm)
            : base(iDe, namee)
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
            // The base call already set IDe and Namee, and these lines write the same two values
            // again.
            this.IDe = iDe;
            this.Namee = namee;
            this.Typeallm = typeallm;
        }
    }
    /// <summary>
    /// qEdIzm has no parameterless constructor, so every subclass must pass iDe and namee through
    /// its constructor. As a result, neither qMaterial nor qAVK can be created without supplying
    /// every argument.
    /// </summary>
    public class qEdIzm
    {
        public int IDe { get; set; }
        public string Namee { get; set; }
        public qEdIzm(int iDe, string namee)
        {
            this.IDe = iDe;
            this.Namee = namee;
        }
    }
    /// <summary>
    /// With no explicit base call, the implicit qFizics() constructor runs first and leaves every
    /// field at its default. The body then fills them.
    /// </summary>
    public class qDolgnost : qFizics
    {
        public int IDd { get; set; }
        public string Named { get; set; }
        /// <summary>
        /// The parameter name is stored in Named, and nameF in the inherited Namef. Both are
        /// strings, so swapping them at a call site compiles without error.
        /// </summary>
        public qDolgnost(int idd, string name, int iD_FizicsAll, string nameF, string surnameF, string fathernameF, string inn)
        {
            this.IDd = idd;
            this.IDf = iD_FizicsAll;
            this.Surnamef = surnameF;
            this.Named = name;
            this.Namef = nameF;
            this.Fathernamef = fathernameF;
            this.INNf = inn;
        }
    }
    /// <summary>
    /// qRoly has no parameterless constructor, so the qUrics chain must always supply idr and
    /// namer.
    /// </summary>
    public class qRoly
    {
        public int IDr { get; set; }
        public string Namer { get; set; }
        public qRoly(int idr, string namer)
        {
            this.IDr = idr;
            this.Namer = namer;
        }
    }
    /// <summary>
    /// qAVK carries two unit pairs: IDe and Namee inherited from qEdIzm, and IDedizm and Nameedizm
    /// declared here. They are set from separate arguments, and nothing keeps the two pairs equal.
    /// </summary>
    public class qAVK : qMaterial
    {
        public int IDavk { get; set; }
        public double Vavk { get; set; }

        public int IDedizm { get; set; }
        public string Nameedizm { get; set; }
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
        /// This constructor takes 31 positional parameters. Adjacent ints such as iDe and idedizm,
        /// or rrd and iDm, can be swapped without a compile error.
        /// </summary>
        public qAVK(int idavk, double vavk, string dateavk, int rrd, int iDm, string namem, string type01m, string edIzmTypem, string type02m, string type03m, string type04m, string type05m, string type06m, string type07m, string type08m, string type09m, string type10m, string gostm, string tum, int iDe, string namee,int idedizm, string nameedizm, string typeallm, string osmotravk, string svoystvaavk, int iD_ListRRD, string nomeravk, string sernomavk, string nNavk, string commentaryavk)
            : base(iDm, namem, type01m, edIzmTypem, type02m, type03m, type04m, type05m, type06m, type07m, type08m, type09m, type10m, gostm, tum, iDe, namee, typeallm)
        {
            this.IDavk = idavk;
            // Vavk is stored as given; negative values or NaN are not rejected.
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
            // IDe is not reassigned here, so only the base chain sets it, while Namee is written
            // again.
            this.Namee = namee;
            this.IDedizm = idedizm;
            this.Nameedizm = nameedizm;
            Typeallm = typeallm;
            this.Osmotravk = osmotravk;
            this.Svoystvaavk = svoystvaavk;
            this.ID_ListRRD = iD_ListRRD;
            this.Nomeravk = nomeravk;
            this.Sernomavk = sernomavk;
            this.NNavk = nNavk;
            this.Commentaryavk = commentaryavk;
        }
    }
    /// <summary>
    /// Without a constructor, every string property stays null and every int stays 0 until the
    /// caller assigns it.
    /// </summary>
    public class qFilesAll
    {
        public int IDfiles { get; set; }
        public string FileNamefiles { get; set; }
        public string Commentfiles { get; set; }
        public string GipersBDfiles { get; set; }
        public string GipersOrigfiles { get; set; }
        public string Heshfiles { get; set; }
    }
    /// <summary>
    /// The constructor forwards idr and namer to qRoly and then reassigns them along with its own
    /// four fields.
    /// </summary>
    public class qUrics : qRoly
    {
        public int IDu { get; set; }
        public string Fullname { get; set; }
        public string AdresUr { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// The adresUr and email strings are stored without any format check.
        /// </summary>
        public qUrics(int idu, string fullname, string adresUr, string email, int idr, string namer)
            : base(idr, namer)
        {
            this.IDr = idr;
            this.Namer = namer;
            this.IDu = idu;
            this.Fullname = fullname;
            this.AdresUr = adresUr;
            this.Email = email;
        }
    }
    public class qUricsProject : qUrics
    {
        public int IDup { get; set; }
        public int ID_Project { get; set; }
        /// <summary>
        /// idup comes first, and the second int, idU, is what the base receives as its idu. Keep
        /// this order in mind when adding parameters.
        /// </summary>
        public qUricsProject(int idup, int idU, int iD_Project, string fullname, string adresUr, string email, int idr, string namer)
            : base(idU, fullname, adresUr, email, idr, namer)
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
    /// <summary>
    /// Each level of this chain adds two ints and passes the rest upward, so an instance holds
    /// every ID from qRoly down.
    /// </summary>
    public class qUricsObjects : qUricsProject
    {
        public int IDuo { get; set; }
        public int IDo { get; set; }
        /// <summary>
        /// The first five parameters are all ints (iduo, ido, idup, idU, iD_Project), so the
        /// compiler cannot catch swapped arguments.
        /// </summary>
        public qUricsObjects(int iduo, int ido, int idup, int idU, int iD_Project, string fullname, string adresUr, string email, int idr, string namer)
            : base(idup, idU, iD_Project, fullname, adresUr, email, idr, namer)
        {
            this.IDuo = iduo;
            this.IDo = ido;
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
    /// <summary>
    /// qCategory has only auto-properties and no constructor, so all three members start at 0 or
    /// null.
    /// </summary>
    public class qCategory
    {
        public int IDuoc { get; set; }
        public int IDuo { get; set; }
        public string Nameuoc { get; set; }
    }
    public class qFizicsObjectsCategory : qFizics_UricsProject
    {
        public int IDfoc { get; set; }
        public int IDuoc { get; set; }
        /// <summary>
        /// The last twelve parameters match qFizics_UricsProject's constructor in the same order
        /// and are forwarded unchanged. Only idfoc and iduoc are new.
        /// </summary>
        public qFizicsObjectsCategory(int idfoc, int iduoc, int idfu, int iD_UricsProject, int iD_DolgnostAll, int iD_FizicsAll, string surname, string name, string fathername, string inn, string Named, string dateot, string datedo, string nomer)
            : base(idfu, iD_UricsProject, iD_DolgnostAll, iD_FizicsAll, surname, name, fathername, inn, Named, dateot, datedo, nomer)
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
            this.DateOT = dateot;
            this.DateDO = datedo;
            this.Nomerfu = nomer;
        }
    }
    public class qUricsRRD : qUricsObjects
    {
        public int IDurrd { get; set; }
        public int IDrrd { get; set; }
        /// <summary>
        /// The first two ints belong to this class, and the remaining ten are forwarded in
        /// qUricsObjects' order.
        /// </summary>
        public qUricsRRD(int idurrd, int idrrd, int iduo, int ido, int idup, int idU, int iD_Project, string fullname, string adresUr, string email, int idr, string namer)
            : base(iduo, ido, idup, idU, iD_Project, fullname, adresUr, email, idr, namer)
        {
            this.IDurrd = idurrd;
            this.IDrrd = idrrd;
            this.IDuo = iduo;
            this.IDo = ido;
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
    /// <summary>
    /// Unlike the other bodies in this chain, this constructor does not reassign Nomerfu. Its value
    /// comes only from the qFizics_UricsProject constructor reached through the base calls.
    /// </summary>
    public class qFizicsRRDCategory : qFizicsObjectsCategory
    {
        public int IDfrc { get; set; }
        /// <summary>
        /// There are 15 positional parameters, and iDfrc is the only one not forwarded to
        /// qFizicsObjectsCategory.
        /// </summary>
        public qFizicsRRDCategory(int iDfrc, int idfoc, int iduoc, int idfu, int iD_UricsProject, int iD_DolgnostAll, int iD_FizicsAll, string surname, string name, string fathername, string inn, string Named, string dateot, string datedo, string nomer)
            : base(idfoc, iduoc, idfu, iD_UricsProject, iD_DolgnostAll, iD_FizicsAll, surname, name, fathername, inn, Named, dateot, datedo, nomer)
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
            this.DateOT = dateot;
            this.DateDO = datedo;
        }
    }

    /// <summary>
    /// qShablon has only ints and strings with no constructor or checks. Unset members read as 0 or
    /// null.
    /// </summary>
    public class qShablon
    {
        public int IDs { get; set; }
        public int Types { get; set; }
        public int ID_Parentss { get; set; }
        public string Gipers { get; set; }
        public string Comments { get; set; }
        public int Acts { get; set; }
        public int Activitys { get; set; }
    }

    public class qNormativ
    {
        public int IDn { get; set; }
        public string Shifrn { get; set; }
        public string Opisanien { get; set; }
    }
    /// <summary>
    /// Apart from IDl and RRDl, every field, including Datel, is a string that is stored unparsed.
    /// </summary>
    public class qRRD_List
    {
        public int IDl { get; set; }
        public int RRDl { get; set; }
        public string Shifrl { get; set; }
        public string Namel { get; set; }
        public string GIPl { get; set; }
        public string Urll { get; set; }
        public string Datel { get; set; }
        public string GyperL { get; set; }
        public string Numberl { get; set; }
    }
    /// <summary>
    /// Each of Datepasp, DateDopasp and Vpasp has a companion Trig_ int, which is a separate
    /// property. Setting one does not change its companion.
    /// </summary>
    public class qPasp
    {
        public int IDpasp { get; set; }
        public string Namepasp { get; set; }
        public string Nomerpasp { get; set; }
        public string Datepasp { get; set; }
        public int Trig_Datepasp { get; set; }
        public string DateDopasp { get; set; }
        public int Trig_DateDopasp { get; set; }
        public double Vpasp { get; set; }
        public int Trig_Vpasp { get; set; }
        public string Commentpasp { get; set; }
        public double Used { get; set; }
        /// <summary>
        /// This list is never created here, so it is null until a caller assigns it. Code reading
        /// Filespasp must allow for that.
        /// </summary>
        public List<OperFiles.Window1.FilesAll> Filespasp { get; set; }

    }
    /// <summary>
    /// qSert has the same shape as qPasp with different suffixes, but the two share no base type.
    /// Code handling both must address each type's own property names.
    /// </summary>
    public class qSert
    {
        public int IDsert { get; set; }
        public string Namesert { get; set; }
        public string Nomersert { get; set; }
        public string Datesert { get; set; }
        public int Trig_Datesert { get; set; }
        public string DateDosert { get; set; }
        public int Trig_DateDosert { get; set; }
        public double Vsert { get; set; }
        public int Trig_Vsert { get; set; }
        public string Commentsert { get; set; }
        public double Used { get; set; }
        public List<OperFiles.Window1.FilesAll> Filessert { get; set; }
    }
    /// <summary>
    /// qOGR stores its qOGR_SELECT entries directly as a list. Ekzogr, Podpisanogr and IsActogr are
    /// ints, not bools, so any int value can be stored.
    /// </summary>
    public class qOGR
    {
        public int IDogr { get; set; }
        public string Rabotaogr { get; set; }
        public string Datestartogr { get; set; }
        public string Datestopogr { get; set; }
        public string Oformlenogr { get; set; }
        public string Razreshenoogr { get; set; }
        public string Nomerogr { get; set; }
        public int Ekzogr { get; set; }
        public string DopSvedogr { get; set; }
        public int Podpisanogr { get; set; }
        public int IsActogr { get; set; }
        /// <summary>
        /// The list is null until assigned. Each qOGR_SELECT carries ID_OGRzogr only as an int,
        /// with no object reference back to a qOGR.
        /// </summary>
        public List<qOGR_SELECT> OGR_SELECTogr { get; set; }
    }
    public class qTypeRabot
    {
        public int IDrab { get; set; }
        public string Rabotarab { get; set; }
    }
    public class qShema
    {
        public int IDshem { get; set; }
        public string Nameshem { get; set; }
        public string Nashem { get; set; }
        public string Nomershem { get; set; }
        public string Datashem { get; set; }
        public List<OperFiles.Window1.FilesAll> Filesshem { get; set; }
    }
    public class qSoglasovanie
    {
        public int IDsogl { get; set; }
        public string Namesogl { get; set; }
        public string Nomersogl { get; set; }
        public string Datasogl { get; set; }
        public List<OperFiles.Window1.FilesAll> Filessogl { get; set; }
    }
    public class qExpertiza
    {
        public int IDexpert { get; set; }
        public string Nameexpert { get; set; }
        public string Nomerexpert { get; set; }
        public string Dataexpert { get; set; }
        public List<OperFiles.Window1.FilesAll> Filesexpert { get; set; }
    }
    public class qIspitanie
    {
        public int IDispitanie { get; set; }
        public string Nameispitanie { get; set; }
        public string Nomerispitanie { get; set; }
        public string Dataispitanie { get; set; }
        public List<OperFiles.Window1.FilesAll> Fileispitanie { get; set; }
    }
    /// <summary>
    /// The four Isp ints are plain values, so nothing here ties them to the qIspMat, qIspShema or
    /// qIspNorm lists.
    /// </summary>
    public class qOGR_SELECT
    {
        public int IDzogr { get; set; }
        public int IDTypeRabotzogr { get; set; }
        public string Rabotazogr { get; set; }
        public string Startzogr { get; set; }
        public string Stopzogr { get; set; }
        public int IspMatzogr { get; set; }
        public int IspShemzogr { get; set; }
        public int IspPrilzogr { get; set; }
        public int IspNormzogr { get; set; }
        public int ID_OGRzogr { get; set; }
    }

    /// <summary>
    /// Next to the two link IDs, qIspMat keeps its own copies of the name, unit and quantity. These
    /// copies are not bound to any qAVK object and do not follow later changes to it.
    /// </summary>
    public class qIspMat
    {
        public int IDispmat { get; set; }

        public int ID_AVKispmat { get; set; }
        public int ID_OGR_SELECTispmat { get; set; }

        public double Vispmat { get; set; }
        public string NameMatispmat { get; set; }
        public string EdIzmName { get; set; }
    }
    /// <summary>
    /// Shifrispnorm and Opisanieispnorm are stored copies beside ID_Normispnorm, with no reference
    /// to a qNormativ instance.
    /// </summary>
    public class qIspNorm
    {
        public int IDispnorm { get; set; }

        public int ID_Normispnorm { get; set; }
        public int ID_OGR_SELECTispnorm { get; set; }

        public string Shifrispnorm { get; set; }
        public string Opisanieispnorm { get; set; }

    }
    /// <summary>
    /// This class combines two link ints with a copy of the name, number and date fields of a
    /// qSoglasovanie, plus its own file list, which stays null until assigned.
    /// </summary>
    public class qIspSogl
    {
        public int IDispsogl { get; set; }

        public int ID_Soglispsogl { get; set; }
        public int ID_OGR_SELECTispsogl { get; set; }

        public string Nameispsogl { get; set; }
        public string Nomerispsogl { get; set; }
        public string Dataispsogl { get; set; }
        public List<OperFiles.Window1.FilesAll> Filesispsogl { get; set; }
    }
    /// <summary>
    /// qIspIspit has the same pattern as qIspSogl, with its text fields copied from a qIspitanie
    /// record rather than referenced.
    /// </summary>
    public class qIspIspit
    {
        public int IDispispit { get; set; }

        public int ID_Ispitispispit { get; set; }
        public int ID_OGR_SELECTispispit { get; set; }

        public string Nameispispit { get; set; }
        public string Nomerispispit { get; set; }
        public string Dataispispit { get; set; }
        public List<OperFiles.Window1.FilesAll> Filesispispit { get; set; }
    }
    /// <summary>
    /// qIspExpert has the same pattern, with its fields matching qExpertiza. Filesispexpert is null
    /// until assigned.
    /// </summary>
    public class qIspExpert
    {
        public int IDispexpert { get; set; }

        public int ID_Expertispexpert { get; set; }
        public int ID_OGR_SELECTispexpert { get; set; }

        public string Nameispexpert { get; set; }
        public string Nomerispexpert { get; set; }
        public string Dataispexpert { get; set; }
        public List<OperFiles.Window1.FilesAll> Filesispexpert { get; set; }
    }
    /// <summary>
    /// qIspShema has the same pattern, with its fields matching qShema, including Naispshema
    /// alongside Nameispshema.
    /// </summary>
    public class qIspShema
    {
        public int IDispshema { get; set; }

        public int ID_Shemaispshema { get; set; }
        public int ID_OGR_SELECTispshema { get; set; }

        public string Nameispshema { get; set; }
        public string Naispshema { get; set; }
        public string Nomerispshema { get; set; }
        public string Dataispshema { get; set; }
        public List<OperFiles.Window1.FilesAll> Filesispshema { get; set; }
    }
}
