/*
 * Holds one Normativ row (IDn, Shifrn, Opisanien) for WPF binding. Each setter stores the value
 * and raises PropertyChanged with the property's public name, even when the value has not changed.
 * No constructor is declared, so IDn starts at 0 and both strings at null.
 */
using System.ComponentModel;

namespace GALLERIO.Classes
{
    public class Normativ : INotifyPropertyChanged
    {

        private int _IDn { get; set; }
        public int IDn
        {
            get => _IDn;
            set
            {
                _IDn = value;
                NotifyPropertyChanged("IDn");
            }
        }

        private string _Shifrn { get; set; }
        public string Shifrn
        {
            get => _Shifrn;
            set
            {
                _Shifrn = value;
                NotifyPropertyChanged("Shifrn");
            }
        }

        private string _Opisanien { get; set; }
        public string Opisanien
        {
            get => _Opisanien;
            set
            {
                _Opisanien = value;
                NotifyPropertyChanged("Opisanien");
            }
        }

        /// <summary>
        /// Handlers run synchronously within the setter that called this method.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            if (null != this.PropertyChanged)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
