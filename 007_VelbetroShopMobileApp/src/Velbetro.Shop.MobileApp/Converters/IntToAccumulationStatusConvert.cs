/*
 * Turns a customer's accumulation status into its resource text. It accepts the enum or any value
 * Convert.ToInt32 can read. Null and numbers outside the four handled states give empty text, and
 * converting back throws.
 */
using System;
using System.Globalization;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.MobileApp.Localizations;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Converters
{
    /// <summary>
    /// The status of a customer's reward period (EAccumulationCustomerStatus, or its number) as text.
    /// </summary>
    public class IntToAccumulationStatusConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Checked before the conversion, which would read null as 0.
            if (value == null)
            {
                return string.Empty;
            }
            // Invariant culture, so a string such as "2" parses the same on any device; a string
            // that is not a number makes Convert.ToInt32 throw a FormatException.
            switch ((EAccumulationCustomerStatus)System.Convert.ToInt32(value, CultureInfo.InvariantCulture))
            {
                case EAccumulationCustomerStatus.Underway:
                    return MobileResources.AccumulationCustomerStatus_Underway;
                case EAccumulationCustomerStatus.Wait:
                    return MobileResources.AccumulationCustomerStatus_Wait;
                case EAccumulationCustomerStatus.Finish:
                    return MobileResources.AccumulationCustomerStatus_Finish;
                case EAccumulationCustomerStatus.UnFinish:
                    return MobileResources.AccumulationCustomerStatus_UnFinish;
                // Any number with no case here gives empty text rather than an error.
                default:
                    return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
