/*
 * Bindable model for one OGR_SELECT row. It holds ints that link it to other records, texts for
 * the work and its dates, four int markers and six ObservableCollection lists of related items.
 * Every public setter writes its private backing property and then raises PropertyChanged with its
 * own name, so views bound to any of them refresh on assignment. ID_OGRzogr is a plain int:
 * nothing in this class ties it to the OGR whose OGR_SELECTogr list holds the row, so callers keep
 * the two consistent. No setter checks its value.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace GALLERIO.Classes
{
    public class OGR_SELECT : INotifyPropertyChanged
    {
        /// <summary>
        /// ID
        /// </summary>
        private int _IDzogr { get; set; }
        public int IDzogr
        {
            get => _IDzogr;
            set
            {
                _IDzogr = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// ID Type работы OGR_TypeRabot
        /// </summary>
        private int _IDTypeRabotzogr { get; set; }
        public int IDTypeRabotzogr
        {
            get => _IDTypeRabotzogr;
            set
            {
                _IDTypeRabotzogr = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Раобота
        /// </summary>
        private string _Rabotazogr { get; set; }
        public string Rabotazogr
        {
            get => _Rabotazogr;
            set
            {
                _Rabotazogr = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Дата начала
        /// </summary>
        private string _Startzogr { get; set; }
        public string Startzogr
        {
            get => _Startzogr;
            set
            {
                _Startzogr = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Дата отсчета
        /// </summary>
        private string _Stopzogr { get; set; }
        public string Stopzogr
        {
            get => _Stopzogr;
            set
            {
                _Stopzogr = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// ДА  Исполнительная схема
        /// </summary>
        private int _IspMatzogr { get; set; }
        public int IspMatzogr
        {
            get => _IspMatzogr;
            set
            {
                _IspMatzogr = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// ДА  Исполнительная схема
        /// </summary>
        private int _IspShemzogr { get; set; }
        public int IspShemzogr
        {
            get => _IspShemzogr;
            set
            {
                _IspShemzogr = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// ДА Проектная документация
        /// </summary>
        private int _IspPrilzogr { get; set; }
        public int IspPrilzogr
        {
            get => _IspPrilzogr;
            set
            {
                _IspPrilzogr = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// ДА Нормативные документы
        /// </summary>
        private int _IspNormzogr { get; set; }
        public int IspNormzogr
        {
            get => _IspNormzogr;
            set
            {
                _IspNormzogr = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Вторая. Сопроводительный ОГР
        /// </summary>
        private int _ID_OGRzogr { get; set; }
        public int ID_OGRzogr
        {
            get => _ID_OGRzogr;
            set
            {
                _ID_OGRzogr = value;
                NotifyPropertyChanged();
            }
        }



        private ObservableCollection<IspMat> _IspMat { get; set; }
        public ObservableCollection<IspMat> IspMat
        {
            get => _IspMat;
            set
            {
                // Null is accepted, so a binding to IspMat may see no collection until one is
                // assigned. The same holds for the other five lists.
                _IspMat = value;
                NotifyPropertyChanged();
            }
        }

        private ObservableCollection<IspNorm> _IspNorm { get; set; }
        public ObservableCollection<IspNorm> IspNorm
        {
            get => _IspNorm;
            set
            {
                _IspNorm = value;
                NotifyPropertyChanged();
            }
        }


        private ObservableCollection<IspSogl> _IspSogl { get; set; }
        public ObservableCollection<IspSogl> IspSogl
        {
            get => _IspSogl;
            set
            {
                _IspSogl = value;
                NotifyPropertyChanged();
            }
        }

        private ObservableCollection<IspIspit> _IspIspit { get; set; }
        public ObservableCollection<IspIspit> IspIspit
        {
            get => _IspIspit;
            set
            {
                _IspIspit = value;
                NotifyPropertyChanged();
            }
        }

        private ObservableCollection<IspExpert> _IspExpert { get; set; }
        public ObservableCollection<IspExpert> IspExpert
        {
            get => _IspExpert;
            set
            {
                _IspExpert = value;
                NotifyPropertyChanged();
            }
        }

        private ObservableCollection<IspShema> _IspShema { get; set; }
        public ObservableCollection<IspShema> IspShema
        {
            get => _IspShema;
            set
            {
                _IspShema = value;
                NotifyPropertyChanged();
            }
        }



        /// <summary>
        /// The property name comes from CallerMemberName, so setting IspShema raises "IspShema".
        /// With no subscriber the ?. call does nothing.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = default)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
