/*
 * Bindable record for one Pasp entry. It has text fields for name, number, dates and comment,
 * double amounts Vpasp and Used, int Trig_ flags paired with the date and amount values, and a
 * list of attached files. Each scalar setter stores its value and raises PropertyChanged with the
 * property's name. Filespasp is a plain auto-property, so replacing it raises nothing. The class
 * does no arithmetic between Vpasp and Used and checks no flag; callers read and combine them.
 */
using OperFiles;
using System.Collections.Generic;
using System.ComponentModel;

namespace GALLERIO.Classes
{
    public class Pasp : INotifyPropertyChanged
    {
        /// <summary>
        /// ID
        /// </summary>
        private int _IDpasp { get; set; }
        public int IDpasp
        {
            get => _IDpasp;
            set
            {
                _IDpasp = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Подразделение паспорта
        /// </summary>
        private string _Namepasp { get; set; }
        public string Namepasp
        {
            get => _Namepasp;
            set
            {
                _Namepasp = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Номер паспорта
        /// </summary>
        private string _Nomerpasp { get; set; }
        public string Nomerpasp
        {
            get => _Nomerpasp;
            set
            {
                _Nomerpasp = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Дата паспорта
        /// </summary>
        private string _Datepasp { get; set; }
        public string Datepasp
        {
            get => _Datepasp;
            set
            {
                _Datepasp = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Возможный расход из дата поствки
        /// </summary>
        private int _Trig_Datepasp { get; set; }
        public int Trig_Datepasp
        {
            get => _Trig_Datepasp;
            set
            {
                _Trig_Datepasp = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Дата дополнения
        /// </summary>
        private string _DateDopasp { get; set; }
        public string DateDopasp
        {
            get => _DateDopasp;
            set
            {
                _DateDopasp = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Возможный расход из дата поствки комплектовочная
        /// </summary>
        private int _Trig_DateDopasp { get; set; }
        public int Trig_DateDopasp
        {
            get => _Trig_DateDopasp;
            set
            {
                _Trig_DateDopasp = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Объем товара
        /// </summary>
        private double _Vpasp { get; set; }
        public double Vpasp
        {
            get => _Vpasp;
            set
            {
                _Vpasp = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Работает ли расход длявыбранного количества товара
        /// </summary>
        private int _Trig_Vpasp { get; set; }
        public int Trig_Vpasp
        {
            get => _Trig_Vpasp;
            set
            {
                _Trig_Vpasp = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Комментарий
        /// </summary>
        private string _Commentpasp { get; set; }
        public string Commentpasp
        {
            get => _Commentpasp;
            set
            {
                _Commentpasp = value;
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
        /// Raises no notification, so a new list assigned here is not seen by bindings that already
        /// read Filespasp. The list starts null until assigned.
        /// </summary>
        public List<OperFiles.Window1.FilesAll> Filespasp { get; set; }














        /// <summary>
        /// CallerMemberName supplies the property name, for example "Vpasp" when Vpasp is set. The
        /// ?. skips the call when no handler is attached.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = default)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;



    }
}
