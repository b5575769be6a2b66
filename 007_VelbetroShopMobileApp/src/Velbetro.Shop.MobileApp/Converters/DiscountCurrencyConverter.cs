using System;
using System.Globalization;
using Velbetro.Shop.MobileApp.Extensions;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Converters
{
    /// <summary>
    /// An amount taken off (a line's discount or money off) as money with a minus sign, e.g. "-Rp5.000".
    /// </summary>
    public class DiscountCurrencyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is decimal amount ? "-" + amount.ToCurrencyString() : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
