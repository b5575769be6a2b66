using System;
using System.Globalization;
using Velbetro.Shop.MobileApp.Localizations;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Converters
{
    /// <summary>
    /// A date as text in the app's date format; with the parameter True, with its time too (DateTimeFormat).
    /// </summary>
    public class DateTimeToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is DateTime date))
            {
                return value;
            }
            var withTime = string.Equals(parameter?.ToString(), bool.TrueString, StringComparison.OrdinalIgnoreCase);
            return date.ToString(withTime ? MobileResources.DateTimeFormat : MobileResources.DateFormat, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
