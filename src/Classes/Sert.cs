/*
 * Bindable record for one Sert entry, built the same way as Pasp. It holds text fields for name,
 * number, dates and comment, double amounts Vsert and Used, int Trig_ flags beside the date and
 * amount values, and a file list. Scalar setters store the value and raise PropertyChanged with
 * their own name. Filessert raises nothing when replaced. Nothing in the class links the amount to
 * the flags or to Used; callers work that out.
 */
using OperFiles;
using System.Collections.Generic;
using System.ComponentModel;

namespace GALLERIO.Classes
{
    public class Sert : INotifyPropertyChanged
    {
        /// <summary>
        /// ID
        /// </summary>
        private int _IDsert { get; set; }
        public int IDsert
        {
            get => _IDsert;
            set
            {
                _IDsert = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Подразделение сертификата
        /// </summary>
        private string _Namesert { get; set; }
        public string Namesert
        {
            get => _Namesert;
            set
            {
                _Namesert = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Номер сертификата
        /// </summary>
        private string _Nomersert { get; set; }
        public string Nomersert
        {
            get => _Nomersert;
            set
            {
                _Nomersert = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Дата сертификата
        /// </summary>
        private string _Datesert { get; set; }
        public string Datesert
        {
            get => _Datesert;
            set
            {
                _Datesert = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Возможный расход из дата поствки
        /// </summary>
        private int _Trig_Datesert { get; set; }
        public int Trig_Datesert
        {
            get => _Trig_Datesert;
            set
            {
                _Trig_Datesert = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Дата дополнения
        /// </summary>
        private string _DateDosert { get; set; }
        public string DateDosert
        {
            get => _DateDosert;
            set
            {
                _DateDosert = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Возможный расход из дата поствки комплектовочная
        /// </summary>
        private int _Trig_DateDosert { get; set; }
        public int Trig_DateDosert
        {
            get => _Trig_DateDosert;
            set
            {
                _Trig_DateDosert = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Объем товара
        /// </summary>
        private double _Vsert { get; set; }
        public double Vsert
        {
            get => _Vsert;
            set
            {
                _Vsert = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Работает ли расход длявыбранного количества товара
        /// </summary>
        private int _Trig_Vsert { get; set; }
        public int Trig_Vsert
        {
            get => _Trig_Vsert;
            set
            {
                _Trig_Vsert = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Комментарий
        /// </summary>
        private string _Commentsert { get; set; }
        public string Commentsert
        {
            get => _Commentsert;
            set
            {
                _Commentsert = value;
                NotifyPropertyChanged();
            }
        }


        /// <summary>
        /// Сколько потрачено
        /// </summary>
        private double _Used { get; set; }
        public double Used
        {
            get => _Used;
            set
            {
                _Used = value;
                NotifyPropertyChanged();
            }
        }








        /// <summary>
        /// A plain auto-property, so assigning a new list sends no notification, and the value is
        /// null until something assigns it.
        /// </summary>
        public List<OperFiles.Window1.FilesAll> Filessert { get; set; }














        /// <summary>
        /// Uses CallerMemberName, so setting Commentsert raises "Commentsert". With no subscribers
        /// the invoke is skipped.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = default)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;



    }
}
