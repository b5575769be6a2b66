using System;
using System.Globalization;
using System.Resources;
using Xamarin.Forms;

namespace ValleLia.Mobile.Forms.Converters
{
    /// <summary>
    /// True when the value is null.
    /// </summary>
    public class StringIsNullConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value == null;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>
    /// True when the value is not null.
    /// </summary>
    public class StringIsNotNullConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value != null;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>
    /// True when the value's text is neither null nor empty.
    /// </summary>
    public class StringNotNullOrEmptyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !string.IsNullOrEmpty(value?.ToString());

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>
    /// True when a text's length (the value, as <c>{Binding Text.Length}</c> gives it, or the text itself) is above zero.
    /// </summary>
    public class StringLengthToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is string text ? text.Length > 0 : value is int length && length > 0;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>
    /// Puts the value into the format the parameter names: the string of that key in <see cref="ResourceManager"/>
    /// (e.g. <c>TotalX</c> = <c>{0} items</c>) when the key is there, else the parameter itself as the format.
    /// Without a parameter, the value's text.
    /// </summary>
    public class StringFormatConverter : IValueConverter
    {
        /// <summary>
        /// Gets or sets the resources the format keys are read from (the app's, set where the converter is declared).
        /// </summary>
        public ResourceManager ResourceManager { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter == null)
            {
                return value?.ToString();
            }

            var format = parameter.ToString();
            format = ResourceManager?.GetString(format, CultureInfo.CurrentUICulture) ?? format;
            return string.Format(culture, format, value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
