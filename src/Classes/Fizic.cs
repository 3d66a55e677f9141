/*
 * Holds a person record (IDf, Surnamef, Namef, Fathernamef, INNf, NRSf) for WPF binding and is the
 * base of Dolgnost, and through it of Fizics_UricsProject and the category classes. Each setter
 * writes its private backing member and raises PropertyChanged with the public property's name,
 * even if the value is unchanged. It declares no constructor, so derived constructors run the
 * implicit parameterless one and then fill the fields through these setters.
 */
using System;
using System.ComponentModel;

namespace GALLERIO.Classes
{
    public class Fizic : INotifyPropertyChanged
    {

        /// <summary>
        /// Surname is backed by a plain field while the others use private auto-properties. Either
        /// way, the string given to NotifyPropertyChanged must be the public name, not the backing
        /// name.
        /// </summary>
        private string _Surname;

        private int _ID { get; set; }
        public int IDf
        {
            get => _ID;
            set
            {
                _ID = value;
                NotifyPropertyChanged("IDf");
            }
        }

        public string Surnamef
        {
            get => _Surname;
            set
            {
                _Surname = value;
                NotifyPropertyChanged("Surnamef");
            }
        }

        private string _Name { get; set; }
        public string Namef
        {
            get => _Name;
            set
            {
                _Name = value;
                NotifyPropertyChanged("Namef");
            }
        }

        private string _Fathername { get; set; }
        public string Fathernamef
        {
            get => _Fathername;
            set
            {
                _Fathername = value;
                NotifyPropertyChanged("Fathernamef");
            }
        }

        private string _INN { get; set; }
        public string INNf
        {
            get => _INN;
            set
            {
                _INN = value;
                NotifyPropertyChanged("INNf");
            }
        }

        private string _NRS { get; set; }
        public string NRSf
        {
            get => _NRS;
            set
            {
                _NRS = value;
                NotifyPropertyChanged("NRSf");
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
