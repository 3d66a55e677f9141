/*
 * Bindable project entry with an int ID and a short and a long name. Each setter stores the value
 * and raises PropertyChanged with the property's name.
 */
using System.ComponentModel;

namespace GALLERIO.Classes
{
    public class Project : INotifyPropertyChanged
    {
        private int _ID { get; set; }
        public int ID { get => _ID;
            set
            { 
                _ID = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// _ShortName is a plain field, while _ID and _LongName are private auto-properties. All
        /// three behave the same to callers.
        /// </summary>
        private string _ShortName;
        public string ShortName
        {
            get =>  _ShortName;
            set
            {
                _ShortName = value;
                NotifyPropertyChanged();
            }
        }

        private string _LongName { get; set; }
        public string LongName
        {
            get =>  _LongName;
            set
            {
                _LongName = value ;
                NotifyPropertyChanged();
            }
        }
      
       




        /// <summary>
        /// The name of the setter that calls this is passed in by CallerMemberName, so setting
        /// LongName raises "LongName".
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = default)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
