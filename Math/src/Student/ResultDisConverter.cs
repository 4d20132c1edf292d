using System;
using System.Globalization;
using Xamarin.Forms;

namespace Math.Student
{
    /// <summary>
    /// Right/wrong mark of an answer: true gives the tick image, false the cross, null no image.
    /// </summary>
    public class ResultDisConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool right)
                return ImageSource.FromFile(right ? "right.png" : "wrong.png");
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
