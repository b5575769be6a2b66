using System;
using System.Globalization;
using Xamarin.Forms;

namespace ValleLia.Mobile.Forms.Converters
{
    /// <summary>
    /// A date as text in the format the parameter gives (e.g. the app's <c>DateFormat</c>, <c>dd/MM/yyyy</c>);
    /// the culture's general date and time without one. Other values pass unchanged.
    /// </summary>
    public class DateTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is DateTime date ? date.ToString(parameter as string, culture) : value;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
