/*
 * Bindable scheme record holding id, name, target, number and date strings, plus a list of
 * attached files. Scalar setters store the value and raise PropertyChanged with the property's
 * name. Filesshem is a plain auto-property that raises nothing when replaced and starts null.
 */
using OperFiles;
using System.Collections.Generic;
using System.ComponentModel;

namespace GALLERIO.Classes
{
    public class Shema : INotifyPropertyChanged
    {
        /// <summary>
        /// ID 
        /// </summary>
        private int _IDshem { get; set; } = 0;
        public int IDshem
        {
            get => _IDshem;
            set
            {
                _IDshem = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Название схемы
        /// </summary>
        private string _Nameshem { get; set; }
        public string Nameshem
        {
            get => _Nameshem;
            set
            {
                _Nameshem = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// На эту схема
        /// </summary>
        private string _Nashem { get; set; }
        public string Nashem
        {
            get => _Nashem;
            set
            {
                _Nashem = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Номер схемы 
        /// </summary>
        private string _Nomershem { get; set; }
        public string Nomershem
        {
            get => _Nomershem;
            set
            {
                _Nomershem = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Дата схемы
        /// </summary>
        private string _Datashem { get; set; }
        public string Datashem
        {
            get => _Datashem;
            set
            {
                _Datashem = value;
                NotifyPropertyChanged();
            }
        }






        public List<OperFiles.Window1.FilesAll> Filesshem { get; set; }














        /// <summary>
        /// Raises the event with the calling property's name via CallerMemberName, and skips the
        /// call when there are no handlers.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = default)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;



    }
}
