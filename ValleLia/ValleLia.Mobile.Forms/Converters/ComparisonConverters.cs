using System;
using System.Globalization;
using Xamarin.Forms;

namespace ValleLia.Mobile.Forms.Converters
{
    /// <summary>
    /// True when the value equals the parameter, compared as text (an enum by its name, a number invariantly):
    /// <c>{Binding Status, Converter={StaticResource EqualConverter}, ConverterParameter=Finish}</c>.
    /// </summary>
    public class EqualConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => ComparisonValues.AreEqual(value, parameter);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>
    /// True when the value differs from the parameter, compared as <see cref="EqualConverter"/> does.
    /// </summary>
    public class NotEqualConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !ComparisonValues.AreEqual(value, parameter);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>
    /// True when the value is a number greater than the parameter: <c>{Binding Items.Count, ..., ConverterParameter=0}</c>.
    /// </summary>
    public class NumberGreaterThanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            ComparisonValues.TryNumber(value, out var number) && ComparisonValues.TryNumber(parameter, out var limit) && number > limit;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>
    /// True when the value is a number less than the parameter: <c>{Binding Items.Count, ..., ConverterParameter=1}</c>.
    /// </summary>
    public class NumberLessThanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            ComparisonValues.TryNumber(value, out var number) && ComparisonValues.TryNumber(parameter, out var limit) && number < limit;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    internal static class ComparisonValues
    {
        public static bool AreEqual(object value, object parameter) =>
            System.Convert.ToString(value, CultureInfo.InvariantCulture) == System.Convert.ToString(parameter, CultureInfo.InvariantCulture);

        // A number, or text that reads as one (XAML parameters are text).
        public static bool TryNumber(object value, out double number) =>
            double.TryParse(System.Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
    }
}
