/*
 * Checks the mall exchange-data helpers that work on a trade, on product parameters, on select
 * queries and on groups. Each test judges a helper by the values a small object holds after the
 * call.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Velbetro.Shop.Base.Models;
using Velbetro.Shop.Mall.ExchangeData.Extensions;
using Velbetro.Shop.Mall.ExchangeData.Models.Parameters;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Xunit;

namespace Velbetro.Shop.Tests.Libraries
{
    public class MallTests
    {
        [Fact]
        public void CalculateTradeAllDiscount_SumsTradeAndOrderDiscounts()
        {
            var trade = new TradeAndOrders();
            trade.Trade.TradeExpand.DisCount = 1m;
            trade.Trade.TradeExpand.FullCut = 2m;
            trade.Trade.TradeExpand.CouponCutPrice = 3m;
            trade.Orders.Add(new OrderResult { FullcutDiscountPrice = 4m, RebateDiscountPrice = 5m });
            trade.Orders.Add(new OrderResult { RebateDiscountPrice = 0.5m });

            // An order's discount is its full-cut plus its rebate, 4 + 5 = 9. The trade total adds
            // DisCount, FullCut and CouponCutPrice, 1 + 2 + 3 = 6, to the two orders' 9 and 0.5,
            // giving 15.5.
            Assert.Equal(9m, trade.Orders[0].CalculateOrderDiscount());
            Assert.Equal(15.5m, trade.CalculateTradeAllDiscount());
        }

        [Fact]
        public void ProductInfoTrim_TrimsProductAndSkus()
        {
            var product = new ProductInfo { Name = " Kopi ", Brand = "Kapal ", Skus = new List<SkuInfo> { new SkuInfo { Code = " K1 " } } };

            // Leading and trailing spaces are removed in place from the product's fields and from
            // each SKU's code.
            product.Trim();

            Assert.Equal(("Kopi", "Kapal", "K1"), (product.Name, product.Brand, product.Skus[0].Code));
        }

        [Fact]
        public void ProductPropertyInfoTrim_WithoutValues_TrimsTheName()
        {
            var property = new ProductPropertyInfo { Name = " Rasa " };

            property.Trim();

            Assert.Equal("Rasa", property.Name);
        }

        [Fact]
        public void EditProductInfoTrim_TrimsAndEncodesItsProduct()
        {
            var edit = new EditProductInfo { Product = new NewAgencyProductInfo { Name = " Teh <Botol> " } };

            // Trim on the edit both trims its product's name and HTML-encodes it, so the angle
            // brackets come out as entities.
            edit.Trim();

            Assert.Equal("Teh &lt;Botol&gt;", edit.Product.Name);
        }

        [Fact]
        public void SelectQueries_RejectNullAndEmptyIdLists()
        {
            // Both query types keep a non-empty list, throw ArgumentNullException for null and
            // throw ArgumentException for an empty list.
            Assert.Equal(new List<long> { 1 }, new SkuInfoSelectQuery(new List<long> { 1 }).SkuIds);
            Assert.Throws<ArgumentNullException>(() => new SkuInfoSelectQuery(null));
            Assert.Throws<ArgumentException>(() => new SkuInfoSelectQuery(new List<long>()));
            Assert.Throws<ArgumentNullException>(() => new ProductInfoSelectQuery(null));
            Assert.Throws<ArgumentException>(() => new ProductInfoSelectQuery(new List<long>()));
        }

        [Fact]
        public void GroupImgExtensions_CollectSetIdsAndSetUrlsOrNull()
        {
            var groups = new List<GroupResult> { new GroupResult { ImgId = 7 }, new GroupResult { ImgId = 0 } };

            // Only the group with a non-zero ImgId gives an id; SetImgUrls fills the URLs found in
            // the dictionary and leaves the other group's URL null.
            Assert.Equal(new List<long> { 7 }, groups.GetImgIds());
            groups.SetImgUrls(new ImgDictionary { { 7, "/img/7.png" } });
            Assert.Equal(new[] { "/img/7.png", null }, new[] { groups[0].ImgUrl, groups[1].ImgUrl });
        }

        [Fact]
        public void ProductInPromotion_ReadsTheGroupName()
        {
            // The JSON uses snake_case names, so group_name has to bind to GroupName.
            var promotion = JsonConvert.DeserializeObject<ProductInPromotionResult>("{\"group_id\":12,\"group_name\":\"Minuman\"}");

            Assert.Equal("Minuman", promotion.GroupName);
        }
    }
}
