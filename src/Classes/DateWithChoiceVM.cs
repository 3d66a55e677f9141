/*
 * Holds a date string, an ID and a selection flag for list binding. Value and IsSelected are
 * dependency properties, so they notify bindings and must be used on the thread that created the
 * object.
 */
using System.Windows;


namespace GALLERIO.Classes
{
    public class DateWithChoiceVM : DependencyObject

    {
        public static readonly DependencyProperty ValueProperty =
DependencyProperty.Register("Value", typeof(string), typeof(DateWithChoiceVM));
        public string Value
        {
            get { return (string)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// Unlike the other two, this is a plain property, so its changes raise no notification.
        /// </summary>
        public int ID_Date { get; set; }

        public static readonly DependencyProperty IsSelectedProperty =
   DependencyProperty.Register("IsSelected", typeof(bool), typeof(DateWithChoiceVM));
        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

    }
}
