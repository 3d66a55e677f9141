/*
 * Holds a unit of measure's ID and name and raises PropertyChanged whenever either is set. It is
 * the root base of Material and so of AVK.
 */
using System;
using System.ComponentModel;

namespace GALLERIO.Classes
{
    public class EdIzm : INotifyPropertyChanged
    {

        private int _IDe { get; set; }
        public int IDe
        {
            get => _IDe;
            set
            {
                _IDe = value;
                NotifyPropertyChanged("IDe");
            }
        }

        private string _Namee { get; set; }
        public string Namee
        {
            get => _Namee;
            set
            {
                _Namee = value;
                NotifyPropertyChanged("Namee");
            }
        }

        public EdIzm(int IDe, string Namee)
        {
            // The parameters share the property names, so the this qualifier is what makes these
            // lines write the properties rather than assign each parameter to itself.
            this.IDe = IDe;
            this.Namee = Namee;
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
