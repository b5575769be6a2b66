/*
 * Maps only the stocking-product accumulation type to its resource text. Any other enum value,
 * null, or a value of another type comes out as an empty string.
 */
using System;
using System.Globalization;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.MobileApp.Localizations;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Converters
{
    /// <summary>
    /// The type of a reward activity (EAccumulationType) as text.
    /// </summary>
    public class EAccumulationTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A boxed int of the same number fails this pattern match and gives empty text, not
            // the label.
            return value is EAccumulationType type && type == EAccumulationType.AccumulationStockingProduct
                ? MobileResources.EAccumulationType_AccumulationStockingProduct
                : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
