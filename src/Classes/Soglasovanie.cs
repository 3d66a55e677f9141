/*
 * Bindable approval record with an id, a name, a number and a date string, plus a list of attached
 * files. The scalar setters raise PropertyChanged with their own name. Filessogl is a plain
 * auto-property with no notification, and it is null until assigned.
 */
using System.Collections.Generic;
using System.ComponentModel;
using OperFiles;

namespace GALLERIO.Classes
{
    public class Soglasovanie : INotifyPropertyChanged
    {
        /// <summary>
        /// ID 
        /// </summary>
        private int _IDsogl { get; set; } = 0;
        public int IDsogl
        {
            get => _IDsogl;
            set
            {
                _IDsogl = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Подразделение soglidetenstva
        /// </summary>
        private string _Namesogl { get; set; }
        public string Namesogl
        {
            get => _Namesogl;
            set
            {
                _Namesogl = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Номер soglidetenstva
        /// </summary>
        private string _Nomersogl { get; set; }
        public string Nomersogl
        {
            get => _Nomersogl;
            set
            {
                _Nomersogl = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Дата soglidetenstva
        /// </summary>
        private string _Datasogl { get; set; }
        public string Datasogl
        {
            get => _Datasogl;
            set
            {
                _Datasogl = value;
                NotifyPropertyChanged();
            }
        }






        public List<OperFiles.Window1.FilesAll> Filessogl { get; set; }














        /// <summary>
        /// CallerMemberName fills in the property name, so setting Nomersogl raises "Nomersogl".
        /// Nothing is invoked without subscribers.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = default)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;



    }
}
