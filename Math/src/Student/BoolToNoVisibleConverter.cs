using System;
using System.Globalization;
using Xamarin.Forms;

namespace Math.Student
{
    /// <summary>
    /// Negates a bool, e.g. to show a view only while a flag is false.
    /// </summary>
    public class BoolToNoVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(bool)value;
        }
    }
}
