/*
 * Builds a ProductItemViewModel for display from a product and the customer's past purchase counts
 * per SKU. GetViewModel copies the product fields, then walks every SKU once. For each SKU it
 * tracks the lowest and highest price, picks a stock warning, caps the buyable amount, and adds a
 * SkuItemViewModel. Afterwards the price range is formatted for the mall type.
 */
using System;
using System.Linq;

using ValleLia.Xamarin.Controls;

using Xamarin.Forms;

using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Helpers
{
    /// <summary>
    /// 产品帮助类
    /// </summary>
    public static class ProductHelper
    {
        /// <summary>
        /// 转换商品查看模型
        /// </summary>
        /// <param name="productWithBuyCount"></param>
        /// <param name="mallType"></param>
        /// <returns></returns>
        public static ProductItemViewModel GetViewModel(ProductInfoWithBuyCountResult productWithBuyCount, EMallType mallType = EMallType.Exchange)
        {
            // Skus[0] is read directly, so the product must have at least one SKU; an empty list
            // throws.
            var productInfo = productWithBuyCount.ProductInfo;
            var product = productInfo.BaseInfo;
            // HasSku is true for several SKUs or a single named SKU. The sale-time flags compare
            // against local DateTime.Now, so selection is enabled from the start time onward.
            var vm = new ProductItemViewModel
            {
                Id = product.Id,
                MallType = mallType,
                Name = product.Name,
                Subhead = product.Subhead,
                Tag = product.Tag,
                ImgUrl = product.MainImgUrl,
                HasSku = productInfo.Skus.Count > 1 || !string.IsNullOrEmpty(productInfo.Skus[0].BaseInfo.Name),
                StartSaleTime = product.StartSaleDatetime.ToString(MobileResources.DateTimeFormat),
                HasStartSaleTime = product.StartSaleDatetime > DateTime.Now,
                IsEnabledSelected = product.StartSaleDatetime <= DateTime.Now
            };

            // Min and max are seeded from the first SKU, which the loop visits again harmlessly.
            // For prices 30, 10 and 50 the result is 10 and 50.
            var priceMin = ((productInfo.Skus[0]).Pricing).Price;
            var priceMax = priceMin;
            // Only the first SKU's discounted total is shown.
            var afterDiscountTotalPrice = ((productInfo.Skus[0]).Pricing).AfterDiscountTotalPrice;
            foreach (var item in productInfo.Skus)
            {
                var sku = item.BaseInfo;

                if (item.Pricing.Price < priceMin)
                {
                    priceMin = item.Pricing.Price;
                }
                else if (item.Pricing.Price > priceMax)
                {
                    priceMax = item.Pricing.Price;
                }

                string quantityTip = null;
                var quantityTipColor = Color.FromHex("222");
                var quantityColor = Color.FromHex("222");
                var selling = item.SellingSetting;

                // Out of stock takes precedence over understock. Understock means stock is below
                // the warning level: warning level 10 with 5 in stock shows Understock.
                if (selling.Quantity == 0)
                {
                    quantityTip = MobileResources.OutOfStock;
                    quantityTipColor = Color.Purple;
                    quantityColor = Color.Red;
                }
                else if (selling.WarningQuantity > selling.Quantity)
                {
                    quantityTip = MobileResources.Understock;
                    quantityTipColor = Color.Orange;
                    quantityColor = Color.Red;
                }

                // A SKU with no purchase history counts as 0 bought.
                var historyCount = productWithBuyCount.HistoryBuyCountList.FirstOrDefault(h => h.SkuId == sku.Id)?.HistoryBuyCount ?? 0;

                var quantity = selling.Quantity;
                // A limit of 0 means no per-customer limit. With 20 in stock, a limit of 5 and 3
                // already bought, quantity becomes 2. With 6 already bought it becomes -1.
                if (selling.LimitOrderQuantity > 0)
                {
                    quantity = Math.Min(quantity, selling.LimitOrderQuantity - historyCount);
                }
                var miniNumber = selling.MiniOrderQuantity;
                // If the minimum order can't be met, both bounds drop to 0. A minimum of 3 with
                // quantity 2 gives a range of 0 to 0, and quantity -1 does the same.
                if (miniNumber > quantity)
                {
                    miniNumber = quantity = 0;
                }

                // Quantity keeps the raw stock for display, while MaxBuyQuantity holds the capped
                // amount. The buy count starts at the minimum.
                vm.SkuItemViewModels.Add(new SkuItemViewModel
                {
                    Id = sku.Id,
                    ProductId = sku.ProductId,
                    Name = sku.Name,
                    SkuNameIsNotNull = !string.IsNullOrEmpty(sku.Name),
                    Quantity = selling.Quantity,
                    MiniOrderQuantity = selling.MiniOrderQuantity,
                    HasMiniOrderQuantity = selling.MiniOrderQuantity > 1,
                    BuyQuantity = miniNumber,
                    MinBuyQuantity = miniNumber,
                    MaxBuyQuantity = quantity,
                    BuyQuantityRange = new DoubleRange(miniNumber, quantity),
                    LimitOrderQuantity = selling.LimitOrderQuantity,
                    HistoryOrderQuantity = historyCount,
                    Price = (item.Pricing).Price,
                    QuantityColor = quantityColor,
                    QuantityTipColor = quantityTipColor,
                    QuantityTip = quantityTip,
                    HasQuantityTip = !string.IsNullOrEmpty(quantityTip)
                });
            }

            // Mall types other than these two leave PriceRange untouched. A single price and a
            // min–max pair use different overloads.
            switch (mallType)
            {
                case EMallType.Exchange:
                    if (priceMin == priceMax)
                    {
                        vm.PriceRange = priceMin.ToCurrencyString();
                    }
                    else
                    {
                        vm.PriceRange = priceMin.ToCurrencyString(priceMax);
                    }
                    break;
                case EMallType.Points:
                    if (priceMin == priceMax)
                    {
                        vm.PriceRange = priceMin.ToPointsString();
                    }
                    else
                    {
                        vm.PriceRange = priceMin.ToPointsString(priceMax);
                    }
                    break;
            }

            vm.AfterDiscountTotalPrice = afterDiscountTotalPrice.ToCurrencyString();
            // The discounted price is shown only when it is nonzero.
            vm.IsShowAfterDiscountTotalPrice = afterDiscountTotalPrice != decimal.Zero;

            return vm;
        }
    }
}
