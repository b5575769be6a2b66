using System;
using System.Globalization;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Helpers;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Converters
{
    /// <summary>
    /// A price in the mall of the parameter (1: the cash mall, in money; 2: the points mall, in points), hidden
    /// from a user who is not signed in (ProductPriceHelper.Display).
    /// </summary>
    public class PriceDisplayConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var mallType = (EMallType)System.Convert.ToInt32(parameter ?? (int)GlobalSettings.MallType, CultureInfo.InvariantCulture);
            var price = System.Convert.ToDecimal(value ?? 0m, CultureInfo.InvariantCulture);
            return ProductPriceHelper.Display(mallType == EMallType.Point ? price.ToPointsString() : price.ToCurrencyString(), mallType);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
