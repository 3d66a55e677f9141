/*
 * Holds one expertise record for WPF binding: its ID, name, number and date text, plus its
 * attached files. The four scalar setters store the value and raise PropertyChanged under the
 * property's name, while the file list is a plain property. There is no constructor, so a new
 * instance has IDexpert 0, null strings and a null list until they are assigned.
 */
using OperFiles;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GALLERIO.Classes
{
    public class Expertiza : INotifyPropertyChanged
    {

        private int _IDexpert { get; set; }
        public int IDexpert
        {
            get => _IDexpert;
            set
            {
                _IDexpert = value;
                NotifyPropertyChanged("IDexpert");
            }
        }

        private string _Nameexpert { get; set; }
        public string Nameexpert
        {
            get => _Nameexpert;
            set
            {
                _Nameexpert = value;
                NotifyPropertyChanged("Nameexpert");
            }
        }

        private string _Nomerexpert { get; set; }
        public string Nomerexpert
        {
            get => _Nomerexpert;
            set
            {
                _Nomerexpert = value;
                NotifyPropertyChanged("Nomerexpert");
            }
        }

        private string _Dataexpert { get; set; }
        public string Dataexpert
        {
            get => _Dataexpert;
            set
            {
                _Dataexpert = value;
                NotifyPropertyChanged("Dataexpert");
            }
        }

        /// <summary>
        /// Replacing this list or changing its items raises no event, so a bound view updates only
        /// when it rereads the property.
        /// </summary>
        public List<OperFiles.Window1.FilesAll> Filesexpert { get; set; }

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
