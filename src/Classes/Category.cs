/*
 * Holds one category row with its own ID (IDuoc), an IDuo value and a name, for WPF binding. Each
 * setter stores the value and raises PropertyChanged with the property's name, even when the value
 * is unchanged.
 */
using OperFiles;
using System;
using System.ComponentModel;

namespace GALLERIO.Classes
{
    public class Category : INotifyPropertyChanged
    {

        private int _IDuoc { get; set; }
        public int IDuoc
        {
            get => _IDuoc;
            set
            {
                _IDuoc = value;
                NotifyPropertyChanged("IDuoc");
            }
        }

        private int _IDuo { get; set; }
        public int IDuo
        {
            get => _IDuo;
            set
            {
                _IDuo = value;
                NotifyPropertyChanged("IDuo");
            }
        }

        private string _Nameuoc { get; set; }
        public string Nameuoc
        {
            get => _Nameuoc;
            set
            {
                _Nameuoc = value;
                NotifyPropertyChanged("Nameuoc");
            }
        }

        /// <summary>
        /// The setters pass explicit names, which override CallerMemberName, so each string must
        /// match its property's public name or bindings will not refresh.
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
