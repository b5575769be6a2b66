using System;
using System.Globalization;
using Xamarin.Forms;

namespace ValleLia.Mobile.Forms.Converters
{
    /// <summary>
    /// True becomes false and false becomes true, both ways.
    /// </summary>
    public class BooleanInverseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool flag && flag);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool flag && flag);
    }
}
