/*
 * Holds one IspExpert record for WPF binding: its own ID, two integer IDs (ID_Expertispexpert and
 * ID_OGR_SELECTispexpert), a name, a number, date text and attached files. Each scalar setter
 * stores the value and raises PropertyChanged under its public name, even when the value is
 * unchanged, while the file list is a plain property. No constructor is declared, so the IDs start
 * at 0 and the strings and the list start at null.
 */
using OperFiles;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GALLERIO.Classes
{
    public class IspExpert : INotifyPropertyChanged
    {

        private int _IDispexpert { get; set; }
        public int IDispexpert
        {
            get => _IDispexpert;
            set
            {
                _IDispexpert = value;
                NotifyPropertyChanged("IDispexpert");
            }
        }

        private int _ID_Expertispexpert { get; set; }
        public int ID_Expertispexpert
        {
            get => _ID_Expertispexpert;
            set
            {
                _ID_Expertispexpert = value;
                NotifyPropertyChanged("ID_Expertispexpert");
            }
        }

        private int _ID_OGR_SELECTispexpert { get; set; }
        public int ID_OGR_SELECTispexpert
        {
            get => _ID_OGR_SELECTispexpert;
            set
            {
                _ID_OGR_SELECTispexpert = value;
                NotifyPropertyChanged("ID_OGR_SELECTispexpert");
            }
        }

        private string _Nameispexpert { get; set; }
        public string Nameispexpert
        {
            get => _Nameispexpert;
            set
            {
                _Nameispexpert = value;
                NotifyPropertyChanged("Nameispexpert");
            }
        }

        private string _Nomerispexpert { get; set; }
        public string Nomerispexpert
        {
            get => _Nomerispexpert;
            set
            {
                _Nomerispexpert = value;
                NotifyPropertyChanged("Nomerispexpert");
            }
        }

        /// <summary>
        /// The date is kept as text; nothing here parses, validates or orders it.
        /// </summary>
        private string _Dataispexpert { get; set; }
        public string Dataispexpert
        {
            get => _Dataispexpert;
            set
            {
                _Dataispexpert = value;
                NotifyPropertyChanged("Dataispexpert");
            }
        }

        /// <summary>
        /// Changing this list or its items raises no event, so a bound view sees the change only
        /// after it reads the property again.
        /// </summary>
        public List<OperFiles.Window1.FilesAll> Filesispexpert { get; set; }

        /// <summary>
        /// The null test skips the call when nothing has subscribed, and the explicit argument
        /// overrides CallerMemberName.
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
