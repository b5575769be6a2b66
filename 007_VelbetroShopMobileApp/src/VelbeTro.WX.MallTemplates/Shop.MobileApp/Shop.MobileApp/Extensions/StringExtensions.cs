/*
 * Formats decimal and int amounts as display strings. Currency text uses the id-ID culture with
 * the format from GlobalizationSettings.GetCurrencyFormat. Point text is built as plain numbers
 * and passed through ProductPriceHelper.GetPointPriceString. Range overloads join the minimum and
 * maximum with "~".
 */
using System;
using System.Globalization;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Seedwork;

namespace Velbetro.Shop.MobileApp.Extensions
{
    public static class StringExtensions
    {
        public static string ToCurrencyString(this decimal price)
        {
            var format = GlobalizationSettings.GetCurrencyFormat("id-ID");

            return price.ToString(format, System.Globalization.CultureInfo.GetCultureInfo("id-ID"));
        }

        /// <summary>
        /// Each bound is formatted separately with the same format and culture, and the two results
        /// are joined as "min~max". For example, 10000 and 25000 become two formatted values around
        /// "~". Nothing checks that min is not above max.
        /// </summary>
        public static string ToCurrencyString(this decimal minPrice, decimal maxPrice)
        {
            var format = GlobalizationSettings.GetCurrencyFormat("id-ID");

            return minPrice.ToString(format, System.Globalization.CultureInfo.GetCultureInfo("id-ID")) + "~" + maxPrice.ToString(format, System.Globalization.CultureInfo.GetCultureInfo("id-ID"));
        }

        public static string ToPointsString(this decimal price)
        {
            return ProductPriceHelper.GetPointPriceString(price.ToString());
        }
        /// <summary>
        /// These numbers are formatted with the current culture, not id-ID, so 10 and 20 reach the
        /// helper as "10~20".
        /// </summary>
        public static string ToPointsString(this decimal minPrice, decimal maxPrice)
        {
            return ProductPriceHelper.GetPointPriceString(string.Format("{0}~{1}", minPrice, maxPrice));
        }
        public static string ToPointsString(this int price)
        {
            return ProductPriceHelper.GetPointPriceString(price.ToString());
        }
        public static string ToPointsString(this int minPrice, int maxPrice)
        {
            return ProductPriceHelper.GetPointPriceString(string.Format("{0}~{1}", minPrice, maxPrice));
        }

        /// <summary>
        /// Locale 兑换成Rp 价格
        /// </summary>
        /// <param name="price"></param>
        /// <returns></returns>
        public static string PriceToCurrencyString(this decimal price)
        {
            var format = GlobalizationSettings.GetCurrencyFormat("id-ID");

            return price.ToString(format, System.Globalization.CultureInfo.GetCultureInfo("id-ID"));
        }
        public static string ConvertPriceToCurrencyString(this decimal price)
        {
            var format = GlobalizationSettings.GetCurrencyFormat("id-ID");

            var str = price.ToString(format, System.Globalization.CultureInfo.GetCultureInfo("id-ID"));

            // Inserts a space after every "Rp" in the formatted text; otherwise the result matches
            // PriceToCurrencyString.
            return str.Replace("Rp", "Rp ");
        }
    }
}
