/*
 * Holds one IspIspit record for WPF binding: its own ID, the integer IDs ID_Ispitispispit and
 * ID_OGR_SELECTispispit, a name, a number, date text and attached files. Every scalar setter
 * assigns and then raises PropertyChanged with the matching public name, while Filesispispit is a
 * plain auto-property. With no declared constructor, a new instance starts with zero IDs and null
 * strings and list.
 */
using OperFiles;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GALLERIO.Classes
{
    public class IspIspit : INotifyPropertyChanged
    {

        private int _IDispispit { get; set; }
        public int IDispispit
        {
            get => _IDispispit;
            set
            {
                _IDispispit = value;
                NotifyPropertyChanged("IDispispit");
            }
        }

        private int _ID_Ispitispispit { get; set; }
        public int ID_Ispitispispit
        {
            get => _ID_Ispitispispit;
            set
            {
                _ID_Ispitispispit = value;
                NotifyPropertyChanged("ID_Ispitispispit");
            }
        }

        private int _ID_OGR_SELECTispispit { get; set; }
        public int ID_OGR_SELECTispispit
        {
            get => _ID_OGR_SELECTispispit;
            set
            {
                _ID_OGR_SELECTispispit = value;
                NotifyPropertyChanged("ID_OGR_SELECTispispit");
            }
        }

        private string _Nameispispit { get; set; }
        public string Nameispispit
        {
            get => _Nameispispit;
            set
            {
                _Nameispispit = value;
                NotifyPropertyChanged("Nameispispit");
            }
        }

        private string _Nomerispispit { get; set; }
        public string Nomerispispit
        {
            get => _Nomerispispit;
            set
            {
                _Nomerispispit = value;
                NotifyPropertyChanged("Nomerispispit");
            }
        }

        /// <summary>
        /// Stored as an unparsed string, so any format the caller supplies is kept as it is.
        /// </summary>
        private string _Dataispispit { get; set; }
        public string Dataispispit
        {
            get => _Dataispispit;
            set
            {
                _Dataispispit = value;
                NotifyPropertyChanged("Dataispispit");
            }
        }

        /// <summary>
        /// This list is not observable: swapping it or editing its items raises no event.
        /// </summary>
        public List<OperFiles.Window1.FilesAll> Filesispispit { get; set; }

        /// <summary>
        /// Subscribers run synchronously inside the setter. With none attached the event is null,
        /// and the call is skipped.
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
