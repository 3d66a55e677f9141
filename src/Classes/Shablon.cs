/*
 * Bindable template entry. It holds ids for itself and a parent, an int Types category, a link
 * text, a comment, and two int markers, Acts and Activitys. Each setter stores the value and
 * raises PropertyChanged with its property's name. Nothing checks that Types is one of the listed
 * codes.
 */
using System.ComponentModel;

namespace GALLERIO.Classes
{
    public class Shablon : INotifyPropertyChanged
    {
        private int _IDs { get; set; }
        public int IDs { get => _IDs;
            set
            { 
                _IDs = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// 0 - СВОЯ ОРГАНИЗАЦИЯ
        /// 1 - ЗАКАЗЧИКИ
        /// 2 - ПОДРЯДЧИКИ
        /// 3 - ФЛ
        /// </summary>
        private int _Types;
        /// <summary>
        /// A plain int, so values outside the listed 0 to 3 are stored and announced unchanged.
        /// </summary>
        public int Types
        {
            get =>  _Types;
            set
            {
                _Types = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// ID родительский
        /// </summary>
        private int _ID_Parentss { get; set; }
        /// <summary>
        /// Int parent id. 0, the default, is stored like any other value, and no parent is loaded
        /// here.
        /// </summary>
        public int ID_Parentss
        {
            get =>  _ID_Parentss;
            set
            {
                _ID_Parentss = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// ГИПер ссылка
        /// </summary>
        private string _Gipers;
        public string Gipers
        {
            get =>  _Gipers;
            set
            {
                _Gipers = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Комментарий
        /// </summary>
        private string _Comments { get; set; }
        public string Comments
        {
            get =>  _Comments;
            set
            {
                _Comments = value ;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Активный подрядчик
        /// </summary>
        private int _Acts { get; set; }
        /// <summary>
        /// Acts and Activitys are separate ints. Setting Acts neither changes Activitys nor raises
        /// its name.
        /// </summary>
        public int Acts
        {
            get => _Acts;
            set
            {
                _Acts = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Active деятельность в выбранной шаблоне
        /// </summary>
        private int _Activitys { get; set; }
        public int Activitys
        {
            get => _Activitys;
            set
            {
                _Activitys = value;
                NotifyPropertyChanged();
            }
        }








        /// <summary>
        /// CallerMemberName passes the setter's name, so assigning Types raises "Types". The ?.
        /// avoids a call when no one has subscribed.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = default)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
