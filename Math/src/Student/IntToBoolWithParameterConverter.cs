using Xamarin.Forms;
using System;
using System.Globalization;

namespace Math.Student
{
    public class IntToBoolWithParameterConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both sides go through Convert.ToInt32, so a string parameter such as "2" from XAML
            // matches an int value of 2; a null value converts to 0.
            return System.Convert.ToInt32(value) == System.Convert.ToInt32(parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returning the parameter lets a radio-style binding write the chosen index back when
            // the control becomes true; a control that becomes false writes nothing.
            return (bool)value ? parameter : Binding.DoNothing;
        }
    }
}
