/*
 * Holds one IspSogl record for WPF binding: its own ID, the integer IDs ID_Soglispsogl and
 * ID_OGR_SELECTispsogl, a name, a number, date text and attached files. Scalar setters assign and
 * then raise PropertyChanged under the public property name, with no check for an unchanged value,
 * while Filesispsogl is a plain auto-property. No constructor is declared, so a new instance has
 * zero IDs and null strings and list.
 */
using OperFiles;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GALLERIO.Classes
{
    public class IspSogl : INotifyPropertyChanged
    {

        private int _IDispsogl { get; set; }
        public int IDispsogl
        {
            get => _IDispsogl;
            set
            {
                _IDispsogl = value;
                NotifyPropertyChanged("IDispsogl");
            }
        }

        private int _ID_Soglispsogl { get; set; }
        public int ID_Soglispsogl
        {
            get => _ID_Soglispsogl;
            set
            {
                _ID_Soglispsogl = value;
                NotifyPropertyChanged("ID_Soglispsogl");
            }
        }

        private int _ID_OGR_SELECTispsogl { get; set; }
        public int ID_OGR_SELECTispsogl
        {
            get => _ID_OGR_SELECTispsogl;
            set
            {
                _ID_OGR_SELECTispsogl = value;
                NotifyPropertyChanged("ID_OGR_SELECTispsogl");
            }
        }

        private string _Nameispsogl { get; set; }
        public string Nameispsogl
        {
            get => _Nameispsogl;
            set
            {
                _Nameispsogl = value;
                NotifyPropertyChanged("Nameispsogl");
            }
        }

        private string _Nomerispsogl { get; set; }
        public string Nomerispsogl
        {
            get => _Nomerispsogl;
            set
            {
                _Nomerispsogl = value;
                NotifyPropertyChanged("Nomerispsogl");
            }
        }

        /// <summary>
        /// Kept as text exactly as set; no parsing or format check happens here.
        /// </summary>
        private string _Dataispsogl { get; set; }
        public string Dataispsogl
        {
            get => _Dataispsogl;
            set
            {
                _Dataispsogl = value;
                NotifyPropertyChanged("Dataispsogl");
            }
        }

        /// <summary>
        /// Edits to this list are not announced, so a bound view shows them only after rereading
        /// the property.
        /// </summary>
        public List<OperFiles.Window1.FilesAll> Filesispsogl { get; set; }

        /// <summary>
        /// A null event means nobody has subscribed, so the call is skipped.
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
