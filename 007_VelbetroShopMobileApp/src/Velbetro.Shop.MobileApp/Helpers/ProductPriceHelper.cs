/*
 * Computes price and points extremes over a product's SKU list and formats prices for display.
 * Each min/max scan walks the list once in order. The SKU-id variants return the id of the SKU
 * holding the lowest sale price or points cost. Display hides values from users who are not signed
 * in, falling back to the global mall type to choose between a currency placeholder from
 * GetPriceString and a points placeholder from GetPointPriceString.
 */
using System.Collections.Generic;
using System.Globalization;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Seedwork;

namespace Velbetro.Shop.MobileApp.Helpers
{
    public class ProductPriceHelper
    {
        /// <summary>
        /// The scan starts from 0, so an empty list, or one whose retail prices are all 0 or below,
        /// returns 0.
        /// </summary>
        public static decimal GetMaxRetailPrice(List<SkuInfoResult> skus)
        {
            decimal maxPrice = default;
            foreach (var item in skus)
            {
                if (item.BaseInfo.RetailPrice > maxPrice)
                {
                    maxPrice = item.BaseInfo.RetailPrice;
                }
            }
            return maxPrice;
        }

        public static decimal GetMaxSalePrice(List<SkuInfoResult> skus)
        {
            decimal maxPrice = default;
            foreach (var item in skus)
            {
                var price = item.Pricing.Price;
                // While the running value is still 0, the current price is taken as is, so the
                // first SKU seeds it, and an empty list returns 0. The sale-price and credit scans
                // below follow the same pattern.
                if (maxPrice == 0)
                {
                    maxPrice = price;
                }
                else if (price > maxPrice)
                {
                    maxPrice = price;
                }
            }
            return maxPrice;
        }
        public static int GetMaxSaleCredit(List<SkuInfoResult> skus)
        {
            int maxPrice = 0;
            foreach (var item in skus)
            {
                var price = item.Pricing.CostPoints;
                if (maxPrice == 0)
                {
                    maxPrice = price;
                }
                else if (price > maxPrice)
                {
                    maxPrice = price;
                }
            }
            return maxPrice;
        }
        public static decimal GetMinSalePrice(List<SkuInfoResult> skus)
        {
            decimal minPrice = default;
            foreach (var item in skus)
            {
                var price = item.Pricing.Price;
                if (minPrice == 0)
                {
                    minPrice = price;
                }
                else if (price < minPrice)
                {
                    minPrice = price;
                }
            }
            return minPrice;
        }
        public static int GetMinSaleCredit(List<SkuInfoResult> skus)
        {
            int minPrice = 0;
            foreach (var item in skus)
            {
                var price = item.Pricing.CostPoints;
                if (minPrice == 0)
                {
                    minPrice = price;
                }
                else if (price < minPrice)
                {
                    minPrice = price;
                }
            }
            return minPrice;
        }

        /// <summary>
        /// The method reads skus[0] before the loop, so an empty list throws
        /// ArgumentOutOfRangeException. Ties at a nonzero price keep the earliest SKU, because only
        /// a strictly lower price replaces it.
        /// </summary>
        public static long GetMinSalePriceSkuId(List<SkuInfoResult> skus)
        {
            decimal minPrice = default;
            long minPriceSkuId = skus[0].BaseInfo.Id;
            foreach (var item in skus)
            {
                var price = item.Pricing.Price;
                if (minPrice == 0)
                {
                    minPrice = price;
                    minPriceSkuId = item.BaseInfo.Id;
                }
                else if (price < minPrice)
                {
                    minPriceSkuId = item.BaseInfo.Id;
                    minPrice = price;
                }
            }
            return minPriceSkuId;
        }

        /// <summary>
        /// This is the same selection as GetMinSalePriceSkuId, but over CostPoints instead of
        /// Price.
        /// </summary>
        public static long GetMinSaleCreditSkuId(List<SkuInfoResult> skus)
        {
            int minPrice = 0;
            long minPriceSkuId = skus[0].BaseInfo.Id;
            foreach (var item in skus)
            {
                var price = item.Pricing.CostPoints;
                if (minPrice == 0)
                {
                    minPrice = price;
                    minPriceSkuId = item.BaseInfo.Id;
                }
                else if (price < minPrice)
                {
                    minPrice = price;
                    minPriceSkuId = item.BaseInfo.Id;
                }
            }
            return minPriceSkuId;
        }

        public static string Display<T>(T value, EMallType mallType = EMallType.Undefined)
        {
            // Undefined lets the app-wide mall type decide the placeholder style.
            if (mallType == EMallType.Undefined)
            {
                mallType = GlobalSettings.MallType;
            }
            // A signed-out user or a null value gets a "?" placeholder. It is in currency form for
            // Purchase and in points form for every other mall type. Only a signed-in user with a
            // value sees value.ToString().
            if (App.Instance.LoginStatus != LoginStatus.SignedIn || value == null)
            {
                if (mallType == EMallType.Purchase)
                {
                    return GetPriceString("?");
                }
                else
                {
                    return GetPointPriceString("?");
                }
            }

            return value.ToString();
        }

        public static string GetPriceString(string val)
        {
            #region Setting Item             
            // The symbol placement follows the id-ID culture's CurrencyPositivePattern: 0 and 2
            // put it before the value, 1 and 3 after, and 2 and 3 add a space. Any other pattern
            // yields an empty string.
            var cInfo = CultureInfo.GetCultureInfo("id-ID");
            var getNumberFormat = cInfo.NumberFormat;

            var currencyFormat = getNumberFormat.CurrencyPositivePattern;
            var currencySymbol = getNumberFormat.CurrencySymbol;

            switch (currencyFormat)
            {
                case 0:
                    return currencySymbol + val;
                case 1:
                    return val + currencySymbol;
                case 2:
                    return currencySymbol + " " + val;
                case 3:
                    return val + " " + currencySymbol;
                default:
                    return string.Empty;
            }
            #endregion
        }

        public static string GetPointPriceString(string val)
        {
            // val fills the first placeholder of the localized PointsPrice format.
            return string.Format(MobileResources.PointsPrice, val);
        }
    }
}
