/*
 * Formats a bound amount as currency text. With no converter parameter it uses ToCurrencyString,
 * with parameter 1 it uses ConvertPriceToCurrencyString, and null, empty or non-numeric values
 * show as empty text.
 */
using System;
using System.Globalization;
using Velbetro.Shop.MobileApp.Extensions;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.Converters
{
    public class CurrencyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Parsing goes through ToString, so both the string "12.50" and the decimal 12.5
            // parse; "abc" fails TryParse and falls through to the empty result.
            if (parameter == null)
            {
                if (value == null || string.IsNullOrEmpty(value.ToString())) return string.Empty;
                if (decimal.TryParse(value.ToString(), out var currency))
                {

                    return currency.ToCurrencyString();
                }
            }
            else
            {
                //按原格式输出
                if(System.Convert.ToInt32(parameter) == 1)
                {
                    if (value != null && decimal.TryParse(value.ToString(), out var currency))
                    {
                        return currency.ConvertPriceToCurrencyString();
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
            }
                // Reached when the value does not parse and there is no parameter, or when the
                // parameter converts to any number other than 1. A parameter that cannot convert
                // makes Convert.ToInt32 throw instead.
                return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
