/*
 * Holds one IspShema record for WPF binding: its own ID, the integer IDs ID_Shemaispshema and
 * ID_OGR_SELECTispshema, the texts Nameispshema and Naispshema, a number, date text and attached
 * files. It has one more text field than IspExpert, IspIspit or IspSogl, which otherwise share its
 * layout. Each scalar setter assigns and raises PropertyChanged under its public name, also when
 * the value is unchanged, while Filesispshema is a plain auto-property. No constructor is
 * declared, so the IDs start at 0 and the strings and the list at null.
 */
using OperFiles;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GALLERIO.Classes
{
    public class IspShema : INotifyPropertyChanged
    {

        private int _IDispshema { get; set; }
        public int IDispshema
        {
            get => _IDispshema;
            set
            {
                _IDispshema = value;
                NotifyPropertyChanged("IDispshema");
            }
        }

        private int _ID_Shemaispshema { get; set; }
        public int ID_Shemaispshema
        {
            get => _ID_Shemaispshema;
            set
            {
                _ID_Shemaispshema = value;
                NotifyPropertyChanged("ID_Shemaispshema");
            }
        }

        private int _ID_OGR_SELECTispshema { get; set; }
        public int ID_OGR_SELECTispshema
        {
            get => _ID_OGR_SELECTispshema;
            set
            {
                _ID_OGR_SELECTispshema = value;
                NotifyPropertyChanged("ID_OGR_SELECTispshema");
            }
        }

        private string _Nameispshema { get; set; }
        public string Nameispshema
        {
            get => _Nameispshema;
            set
            {
                _Nameispshema = value;
                NotifyPropertyChanged("Nameispshema");
            }
        }

        /// <summary>
        /// Separate from Nameispshema; each keeps its own value and raises its own notification.
        /// </summary>
        private string _Naispshema { get; set; }
        public string Naispshema
        {
            get => _Naispshema;
            set
            {
                _Naispshema = value;
                NotifyPropertyChanged("Naispshema");
            }
        }

        private string _Nomerispshema { get; set; }
        public string Nomerispshema
        {
            get => _Nomerispshema;
            set
            {
                _Nomerispshema = value;
                NotifyPropertyChanged("Nomerispshema");
            }
        }

        private string _Dataispshema { get; set; }
        public string Dataispshema
        {
            get => _Dataispshema;
            set
            {
                _Dataispshema = value;
                NotifyPropertyChanged("Dataispshema");
            }
        }

        /// <summary>
        /// Reassigning the list or changing its contents raises no event, so bound views refresh
        /// only when the property is read again.
        /// </summary>
        public List<OperFiles.Window1.FilesAll> Filesispshema { get; set; }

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
