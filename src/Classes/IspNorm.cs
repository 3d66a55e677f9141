/*
 * Holds one IspNorm row for WPF binding: its own ID, the integer IDs ID_Normispnorm and
 * ID_OGR_SELECTispnorm, and the text fields Shifrispnorm and Opisanieispnorm, named like
 * Normativ's Shifrn and Opisanien. Each setter assigns and raises PropertyChanged with the public
 * property name, even for an unchanged value. There is no file list and no constructor, so the IDs
 * start at 0 and the strings at null.
 */
using System;
using System.ComponentModel;

namespace GALLERIO.Classes
{
    public class IspNorm : INotifyPropertyChanged
    {

        private int _IDispnorm { get; set; }
        public int IDispnorm
        {
            get => _IDispnorm;
            set
            {
                _IDispnorm = value;
                NotifyPropertyChanged("IDispnorm");
            }
        }

        private int _ID_Normispnorm { get; set; }
        public int ID_Normispnorm
        {
            get => _ID_Normispnorm;
            set
            {
                _ID_Normispnorm = value;
                NotifyPropertyChanged("ID_Normispnorm");
            }
        }

        private int _ID_OGR_SELECTispnorm { get; set; }
        public int ID_OGR_SELECTispnorm
        {
            get => _ID_OGR_SELECTispnorm;
            set
            {
                _ID_OGR_SELECTispnorm = value;
                NotifyPropertyChanged("ID_OGR_SELECTispnorm");
            }
        }

        private string _Shifrispnorm { get; set; }
        public string Shifrispnorm
        {
            get => _Shifrispnorm;
            set
            {
                _Shifrispnorm = value;
                NotifyPropertyChanged("Shifrispnorm");
            }
        }

        private string _Opisanieispnorm { get; set; }
        public string Opisanieispnorm
        {
            get => _Opisanieispnorm;
            set
            {
                _Opisanieispnorm = value;
                NotifyPropertyChanged("Opisanieispnorm");
            }
        }

        /// <summary>
        /// Bindings match on this string, so renaming a property without changing the literal in
        /// its setter stops its bound controls from refreshing.
        /// </summary>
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
