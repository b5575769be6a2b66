using System;
using System.Globalization;
using Xamarin.Forms;

namespace ValleLia.Mobile.Forms.Converters
{
    /// <summary>
    /// An enum value as its number (for triggers comparing with <c>Value="1"</c>).
    /// </summary>
    public class EnumToNumberConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is Enum ? System.Convert.ToInt32(value, CultureInfo.InvariantCulture) : value;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
