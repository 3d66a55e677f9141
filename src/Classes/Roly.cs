/*
 * Bindable role pair of an int IDr and a name Namer. Both are set together by the only
 * constructor, and Roly is the base of the Urics chain.
 */
using System.ComponentModel;

namespace GALLERIO.Classes
{
    public class Roly: INotifyPropertyChanged
    {
        private int _IDr { get; set; }
        public int IDr
        {
            get => _IDr;
            set
            {
                _IDr = value;
                NotifyPropertyChanged();
            }
        }

        private string _Namer { get; set; }
        public string Namer
        {
            get => _Namer;
            set
            {
                _Namer = value;
                NotifyPropertyChanged();
            }
        }
        

        /// <summary>
        /// Assigns through the public setters, so NotifyPropertyChanged runs. No handler can be
        /// attached during construction, so the ?. call does nothing. With no parameterless
        /// constructor, every subclass has to pass an id and a name through base(...).
        /// </summary>
        public Roly(int IDr, string Namer)
        {
            this.IDr = IDr;
            this.Namer = Namer;
        }



        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = default)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
