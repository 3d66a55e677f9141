/*
 * Holds one Ispitanie record for WPF binding: its ID, name, number, date text and attached files.
 * Each scalar setter stores the value and raises PropertyChanged under its public name, even when
 * the value is unchanged. Fileispitanie is a plain auto-property, so replacing it or editing its
 * items raises no event. No constructor is declared, so IDispitanie starts at 0 and the strings
 * and the list at null.
 */
using OperFiles;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GALLERIO.Classes
{
    public class Ispitanie : INotifyPropertyChanged
    {

        private int _IDispitanie { get; set; }
        public int IDispitanie
        {
            get => _IDispitanie;
            set
            {
                _IDispitanie = value;
                NotifyPropertyChanged("IDispitanie");
            }
        }

        private string _Nameispitanie { get; set; }
        public string Nameispitanie
        {
            get => _Nameispitanie;
            set
            {
                _Nameispitanie = value;
                NotifyPropertyChanged("Nameispitanie");
            }
        }

        private string _Nomerispitanie { get; set; }
        public string Nomerispitanie
        {
            get => _Nomerispitanie;
            set
            {
                _Nomerispitanie = value;
                NotifyPropertyChanged("Nomerispitanie");
            }
        }

        /// <summary>
        /// The date stays a string; nothing here parses or validates it.
        /// </summary>
        private string _Dataispitanie { get; set; }
        public string Dataispitanie
        {
            get => _Dataispitanie;
            set
            {
                _Dataispitanie = value;
                NotifyPropertyChanged("Dataispitanie");
            }
        }

        public List<OperFiles.Window1.FilesAll> Fileispitanie { get; set; }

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
