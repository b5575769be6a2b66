/*
 * Turns mall product query results, each carrying per-SKU purchase history, into product view
 * models for a list screen. For every product it derives sale-time flags and at most one
 * not-for-sale message. It then builds one SKU view model per SKU, with a stock tip and an allowed
 * buy-quantity range. Last, it formats a price range whose style depends on the mall type. The
 * same mallType value is stored on each product and picks the price format, and the returned
 * collection keeps the input order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.ViewModels;
using MallModels = Velbetro.Shop.Mall.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.Helpers
{
    public class ProductListHelper
    {
        /// <summary>
        /// Each item is dereferenced without null checks, and an empty items list yields an empty
        /// collection.
        /// </summary>
        public static ObservableCollection<ProductItemViewModel> AnalyzeData(EMallType mallType, List<MallModels.ProductInfoWithBuyCountResult> items)
        {
            var _productItems = new ObservableCollection<ProductItemViewModel>();
            foreach (var item in items)
            {
                // HasSku is true for two or more SKUs, or for a single SKU with a non-empty name,
                // so a lone unnamed SKU counts as no SKU choice. HasStartSaleTime and
                // IsEnabledSelected are opposite results of comparing the start time with the
                // current clock, so a product not yet on sale cannot be selected.
                var productItem = new ProductItemViewModel
                {
                    Id = item.ProductInfo.BaseInfo.Id,
                    MallType = mallType,
                    Name = item.ProductInfo.BaseInfo.Name,
                    Subhead = item.ProductInfo.BaseInfo.Subhead,
                    Tag = item.ProductInfo.BaseInfo.Tag,
                    ImgUrl = item.ProductInfo.BaseInfo.MainImgUrl,
                    HasSku = item.ProductInfo.Skus.Count> 1 || (item.ProductInfo.Skus.Count == 1 && !string.IsNullOrEmpty(item.ProductInfo.Skus[0].BaseInfo.Name)),
                    StartSaleTime = item.ProductInfo.BaseInfo.StartSaleDatetime.ToString(MobileResources.DateTimeFormat),
                    HasStartSaleTime = item.ProductInfo.BaseInfo.StartSaleDatetime > DateTime.Now,

                    IsEnabledSelected = item.ProductInfo.BaseInfo.StartSaleDatetime <= DateTime.Now,
                    IsHaltSales = item.ProductInfo.StatusInfo.Status == (int)Mall.ExchangeData.Enums.ProductStatus.Discontinue,
                };

                // Only the first matching reason is kept: deleted outranks discontinued, which
                // outranks having no SKUs. For example, a deleted product with zero SKUs shows the
                // delete tip.
                if (item.ProductInfo.IsDel)
                {
                    productItem.UnSaleMessage = MobileResources.ProductDeleteTip;
                }
                else if (item.ProductInfo.StatusInfo.Status == (int)Mall.ExchangeData.Enums.ProductStatus.Discontinue)
                {
                    productItem.UnSaleMessage = MobileResources.ProductHaltSalesTip;
                }
                else if (item.ProductInfo.Skus.Count == 0)
                {
                    productItem.UnSaleMessage = MobileResources.ProductInvalidTip;
                }
                productItem.HasUnSaleMessage = !string.IsNullOrEmpty(productItem.UnSaleMessage);

                // DefaultIfEmpty makes Min and Max return 0 for a product with no SKUs instead of
                // throwing, so such a product gets a single zero price below.
                var minPrice = item.ProductInfo.Skus.Select(t => t.Pricing.Price).DefaultIfEmpty().Min();
                var maxPrice = item.ProductInfo.Skus.Select(t => t.Pricing.Price).DefaultIfEmpty().Max();

                foreach (var sku in item.ProductInfo.Skus)
                {
                    string quantityTip = null;
                    var quantityTipColor = Xamarin.Forms.Color.FromHex("222");
                    var quantityColor = Xamarin.Forms.Color.FromHex("222");

                    // It is a stockout when even the minimum order exceeds stock (minimum 5, stock
                    // 3). Otherwise it is understock when stock is at or below the warning level.
                    // Both tips turn the quantity red.
                    if (sku.SellingSetting.MiniOrderQuantity > sku.SellingSetting.Quantity)
                    {
                        quantityTip = MobileResources.Stockout;
                        quantityTipColor = Xamarin.Forms.Color.Purple;
                        quantityColor = Xamarin.Forms.Color.Red;
                    }
                    else if (sku.SellingSetting.Quantity <= sku.SellingSetting.WarningQuantity)
                    {
                        quantityTip = MobileResources.Understock;
                        quantityTipColor = Xamarin.Forms.Color.Orange;
                        quantityColor = Xamarin.Forms.Color.Red;
                    }

                    // A SKU with no history entry counts as zero past purchases.
                    var historyBuyCount = item.HistoryBuyCountList.Find(t => t.SkuId == sku.BaseInfo.Id);
                    var maxBuyQty = sku.SellingSetting.Quantity;
                    // A LimitOrderQuantity of 0 or less applies no per-customer cap. Otherwise the
                    // cap is the limit minus what was already bought: stock 50, limit 10 and 3
                    // bought give a maximum of 7.
                    if (sku.SellingSetting.LimitOrderQuantity > 0)
                    {
                        maxBuyQty = Math.Min(maxBuyQty, sku.SellingSetting.LimitOrderQuantity - (historyBuyCount?.HistoryBuyCount ?? 0));
                    }

                    var minOrderQty = sku.SellingSetting.MiniOrderQuantity;
                    // If the minimum order cannot fit under that cap, for example minimum 8
                    // against maximum 7, both ends become 0. The buy range then collapses to 0..0
                    // and BuyQuantity starts at 0.
                    if (minOrderQty > maxBuyQty)
                    {
                        minOrderQty = maxBuyQty = 0;
                    }

                    productItem.SkuItemViewModels.Add(new SkuItemViewModel
                    {
                        Id = sku.BaseInfo.Id,
                        ProductId = sku.BaseInfo.ProductId,
                        Name = sku.BaseInfo.Name,
                        SkuNameIsNotNull = !string.IsNullOrEmpty(sku.BaseInfo.Name),
                        Quantity = sku.SellingSetting.Quantity,
                        MiniOrderQuantity = sku.SellingSetting.MiniOrderQuantity,
                        HasMiniOrderQuantity = sku.SellingSetting.MiniOrderQuantity > 1,
                        BuyQuantity = minOrderQty,
                        MinBuyQuantity = minOrderQty,
                        MaxBuyQuantity = maxBuyQty,
                        BuyQuantityRange = new ValleLia.Xamarin.Controls.DoubleRange(minOrderQty, maxBuyQty),
                        LimitOrderQuantity = sku.SellingSetting.LimitOrderQuantity,
                        HistoryOrderQuantity = historyBuyCount?.HistoryBuyCount ?? 0,
                        Price = sku.Pricing.Price,
                        QuantityColor = quantityColor,
                        QuantityTipColor = quantityTipColor,
                        QuantityTip = quantityTip,
                        HasQuantityTip = !string.IsNullOrEmpty(quantityTip)
                    });
                }

                // Equal minimum and maximum produce a single price, otherwise a range. Mall types
                // other than Purchase and Point leave PriceRange unset.
                switch (mallType)
                {
                    case EMallType.Purchase:
                        if (minPrice == maxPrice)
                        {
                            productItem.PriceRange = minPrice.ToCurrencyString();
                        }
                        else
                        {
                            productItem.PriceRange = minPrice.ToCurrencyString(maxPrice);
                        }
                        break;

                    case EMallType.Point:
                        if (minPrice == maxPrice)
                        {
                            productItem.PriceRange = minPrice.ToPointsString();
                        }
                        else
                        {
                            productItem.PriceRange = minPrice.ToPointsString(maxPrice);
                        }
                        break;

                    default:
                        break;
                }

                _productItems.Add(productItem);
            }

            return _productItems;
        }
    }
}
