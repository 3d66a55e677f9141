/*
 * Holds one OGR record as a bindable model. Each public property wraps a private backing property,
 * and every set calls NotifyPropertyChanged so bound views refresh. Dates are kept as strings and
 * counts and flags as ints. OGR_SELECTogr holds a collection of OGR_SELECT rows under this record.
 * No value is checked or converted on assignment: whatever the caller sets is stored and announced
 * as given.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;


namespace GALLERIO.Classes
{
    public class OGR : INotifyPropertyChanged
    {
        /// <summary>
        /// ID
        /// </summary>
        private int _IDogr { get; set; }
        public int IDogr
        {
            get => _IDogr;
            set
            {
                // Stores first, then notifies, so a handler that reads IDogr inside
                // PropertyChanged already sees the new value.
                _IDogr = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Раобота
        /// </summary>
        private string _Rabotaogr { get; set; }
        public string Rabotaogr
        {
            get => _Rabotaogr;
            set
            {
                _Rabotaogr = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Дата начала
        /// </summary>
        private string _Datestartogr { get; set; }
        public string Datestartogr
        {
            get => _Datestartogr;
            set
            {
                _Datestartogr = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Дата отсчета
        /// </summary>
        private string _Datestopogr { get; set; }
        public string Datestopogr
        {
            get => _Datestopogr;
            set
            {
                _Datestopogr = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Документ оформления
        /// </summary>
        private string _Oformlenogr { get; set; }
        public string Oformlenogr
        {
            get => _Oformlenogr;
            set
            {
                _Oformlenogr = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Документ разрешения
        /// </summary>
        private string _Razreshenoogr { get; set; }
        public string Razreshenoogr
        {
            get => _Razreshenoogr;
            set
            {
                _Razreshenoogr = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// № документа получения разреешения
        /// </summary>
        private string _Nomerogr { get; set; }
        public string Nomerogr
        {
            get => _Nomerogr;
            set
            {
                _Nomerogr = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Количество экземпляров
        /// </summary>
        private int _Ekzogr { get; set; }
        public int Ekzogr
        {
            get => _Ekzogr;
            set
            {
                _Ekzogr = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Доп сведения при выдачи разрешениия на строительство
        /// </summary>
        private string _DopSvedogr { get; set; }
        public string DopSvedogr
        {
            get => _DopSvedogr;
            set
            {
                _DopSvedogr = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Подписано где
        /// </summary>
        private int _Podpisanogr { get; set; }
        public int Podpisanogr
        {
            get => _Podpisanogr;
            set
            {
                _Podpisanogr = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Starts at 0 explicitly, which is also the int default, so a new OGR reads IsActogr as 0
        /// until it is set.
        /// </summary>
        private int _IsActogr { get; set; } = 0;

        public int IsActogr
        {
            get => _IsActogr;
            set
            {
                _IsActogr = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Replacing the whole collection raises PropertyChanged for OGR_SELECTogr. Adding or
        /// removing items is reported by the ObservableCollection itself, not by this class.
        /// </summary>
        private ObservableCollection<OGR_SELECT> _OGR_SELECTogr { get; set; }
        public ObservableCollection<OGR_SELECT> OGR_SELECTogr
        {
            get => _OGR_SELECTogr;
            set
            {
                _OGR_SELECTogr = value;
                NotifyPropertyChanged();
            }
        }






        /// <summary>
        /// CallerMemberName fills propertyName with the calling member, so setting Ekzogr raises
        /// the event with "Ekzogr". The ?. skips the call when nothing is subscribed.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = default)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

    }
}
