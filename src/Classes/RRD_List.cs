/*
 * Bindable row for one RRD_List item. It holds int IDl and RRDl, plus text fields for cipher,
 * name, GIP description, links, date and number. Each setter writes its private backing property
 * and raises PropertyChanged with its own name, so list views bound to a row refresh field by
 * field. Links and dates are plain strings, and nothing here parses or checks them.
 */
using System.ComponentModel;

namespace GALLERIO.Classes
{
    public class RRD_List : INotifyPropertyChanged
    {
        /// <summary>
        /// ID
        /// </summary>
        private int _IDl { get; set; }
        public int IDl
        {
            get => _IDl;
            set
            {
                _IDl = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// ID для провязки к РРД
        /// </summary>
        private int _RRDl { get; set; }
        public int RRDl
        {
            get => _RRDl;
            set
            {
                _RRDl = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Шифр проекта
        /// </summary>
        private string _Shifrl { get; set; }
        public string Shifrl
        {
            get => _Shifrl;
            set
            {
                _Shifrl = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Имя проекта
        /// </summary>
        private string _Namel { get; set; }
        public string Namel
        {
            get => _Namel;
            set
            {
                _Namel = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Описание ГИПа
        /// </summary>
        private string _GIPl { get; set; }
        public string GIPl
        {
            get => _GIPl;
            set
            {
                _GIPl = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Ссылка по проекту на проект
        /// </summary>
        private string _Urll { get; set; }
        public string Urll
        {
            get => _Urll;
            set
            {
                _Urll = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Дата проекта
        /// </summary>
        private string _Datel { get; set; }
        public string Datel
        {
            get => _Datel;
            set
            {
                _Datel = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Гиперссылка
        /// </summary>
        private string _GyperL { get; set; }
        public string GyperL
        {
            get => _GyperL;
            set
            {
                _GyperL = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Номер РРД
        /// </summary>
        private string _Numberl { get; set; }
        public string Numberl
        {
            get => _Numberl;
            set
            {
                _Numberl = value;
                NotifyPropertyChanged();
            }
        }













        /// <summary>
        /// Raises PropertyChanged with the caller's member name from CallerMemberName. It does
        /// nothing when no handler is subscribed.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = default)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
