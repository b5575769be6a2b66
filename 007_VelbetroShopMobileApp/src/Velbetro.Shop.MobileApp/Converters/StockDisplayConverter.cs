/*
 * Shows stock as a count in the current culture, or the stock-out text when the quantity is null,
 * zero or negative.
 */
using System;
using System.Globalization;
using Velbetro.Shop.MobileApp.Localizations;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Converters
{
    /// <summary>
    /// A stock quantity: the number, or "out of stock" at none.
    /// </summary>
    public class StockDisplayConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null counts as 0; a fractional value such as 0.4 is rounded by Convert.ToInt32 to 0
            // and so shows as out of stock.
            var quantity = System.Convert.ToInt32(value ?? 0, CultureInfo.InvariantCulture);
            return quantity > 0 ? quantity.ToString(CultureInfo.CurrentCulture) : MobileResources.Stockout;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
