/*
 * Holds one IspMat row for WPF binding: its own ID, the integer IDs ID_AVKispmat and
 * ID_OGR_SELECTispmat, a double Vispmat, and a material name and a unit name as text. Each setter
 * stores its value and raises PropertyChanged under the public property name, whether or not the
 * value changed. Unlike IspExpert, IspIspit, IspShema and IspSogl, it carries no file list. No
 * constructor is declared, so the numbers start at 0 and the strings at null.
 */
using System;
using System.ComponentModel;

namespace GALLERIO.Classes
{
    public class IspMat : INotifyPropertyChanged
    {
        private int _IDispmat { get; set; }
        public int IDispmat
        {
            get => _IDispmat;
            set
            {
                _IDispmat = value;
                NotifyPropertyChanged("IDispmat");
            }
        }

        private int _ID_AVKispmat { get; set; }
        public int ID_AVKispmat
        {
            get => _ID_AVKispmat;
            set
            {
                _ID_AVKispmat = value;
                NotifyPropertyChanged("ID_AVKispmat");
            }
        }

        private int _ID_OGR_SELECTispmat { get; set; }
        public int ID_OGR_SELECTispmat
        {
            get => _ID_OGR_SELECTispmat;
            set
            {
                _ID_OGR_SELECTispmat = value;
                NotifyPropertyChanged("ID_OGR_SELECTispmat");
            }
        }

        /// <summary>
        /// The double is stored as given, with no rounding, range or sign check, so NaN or negative
        /// values pass through.
        /// </summary>
        private double _Vispmat { get; set; }
        public double Vispmat
        {
            get => _Vispmat;
            set
            {
                _Vispmat = value;
                NotifyPropertyChanged("Vispmat");
            }
        }

        private string _NameMatispmat { get; set; }
        public string NameMatispmat
        {
            get => _NameMatispmat;
            set
            {
                _NameMatispmat = value;
                NotifyPropertyChanged("NameMatispmat");
            }
        }

        /// <summary>
        /// EdIzmName is text only; it keeps no ID linking it to an EdIzm object.
        /// </summary>
        private string _EdIzmName { get; set; }
        public string EdIzmName
        {
            get => _EdIzmName;
            set
            {
                _EdIzmName = value;
                NotifyPropertyChanged("EdIzmName");
            }
        }

        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
