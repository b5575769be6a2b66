using System;
using System.Globalization;
using Xamarin.Forms;

namespace ValleLia.Mobile.Forms.Converters
{
    /// <summary>
    /// The size of a named font size (a NamedSize, or its name such as <c>Micro</c>) for a label, times the
    /// parameter when one is given: <c>{Binding Source={StaticResource FontSizeMicro}, ..., ConverterParameter=1.3}</c>.
    /// </summary>
    public class NamedFontSizeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var size = value is NamedSize named ? named : (NamedSize)Enum.Parse(typeof(NamedSize), value.ToString(), true);
            var factor = parameter == null ? 1d : double.Parse(parameter.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture);
            return Device.GetNamedSize(size, typeof(Label)) * factor;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
