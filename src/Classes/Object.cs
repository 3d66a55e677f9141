/*
 * Holds an object record (ID, ShortName, LongName) for WPF binding. Each setter stores the value
 * and raises PropertyChanged under the public property name, even if the value is the same. No
 * constructor is declared, so ID starts at 0 and both names at null.
 */
using System;
using System.ComponentModel;

namespace GALLERIO.Classes
{
    /// <summary>
    /// Inside GALLERIO.Classes, the name Object refers to this class, not System.Object. Code here
    /// needs object or System.Object for the root type.
    /// </summary>
    public class Object : INotifyPropertyChanged
    {

        private int _ID { get; set; }
        public int ID
        {
            get => _ID;
            set
            {
                _ID = value;
                NotifyPropertyChanged("ID");
            }
        }

        private string _ShortName { get; set; }
        public string ShortName
        {
            get => _ShortName;
            set
            {
                _ShortName = value;
                NotifyPropertyChanged("ShortName");
            }
        }

        private string _LongName { get; set; }
        public string LongName
        {
            get => _LongName;
            set
            {
                _LongName = value;
                NotifyPropertyChanged("LongName");
            }
        }

        /// <summary>
        /// The null test skips raising the event when no handler is attached, and the literal names
        /// passed by the setters take precedence over CallerMemberName.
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
