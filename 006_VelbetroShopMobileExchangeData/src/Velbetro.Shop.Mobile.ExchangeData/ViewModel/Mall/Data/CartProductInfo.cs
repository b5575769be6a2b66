/*
 * One cart line under camelCase JSON keys: product and SKU identity, a decimal SKU price, the
 * chosen count with min and max bounds, an image, a can't-buy note, purchase limit data and
 * package contents. ProductsInPackage has no initializer, unlike the lists in CartInfo, so it is
 * null when the JSON omits it.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    [JsonObject]
    public class CartProductInfo
    {
        /// <summary>
        /// A plain int code; this type gives its values no names.
        /// </summary>
        [JsonProperty("buyType")]
        public int BuyType { get; set; }

        [JsonProperty("productId")]
        public long ProductId { get; set; }

        [JsonProperty("productLabel")]
        public string ProductLabel { get; set; }

        [JsonProperty("productName")]
        public string ProductName { get; set; }

        [JsonProperty("skuId")]
        public long SkuId { get; set; }

        [JsonProperty("skuName")]
        public string SkuName { get; set; }

        [JsonProperty("skuPrice")]
        public decimal SkuPrice { get; set; }

        [JsonProperty("count")]
        public int Count { get; set; }

        /// <summary>
        /// MinCount and MaxCount are carried beside Count but not checked against it here.
        /// </summary>
        [JsonProperty("minCount")]
        public int MinCount { get; set; }

        [JsonProperty("maxCount")]
        public int MaxCount { get; set; }

        [JsonProperty("imgUrl")]
        public string ImgUrl { get; set; }

        [JsonProperty("cantBuyMemo")]
        public string CantBuyMemo { get; set; }

        /// <summary>
        /// 已购买数量
        /// </summary>
        [JsonProperty("hisBuyCount")]
        public int HisBuyCount { get; set; }

        /// <summary>
        /// 时间周期(单位：天)
        /// </summary>
        [JsonProperty("limitBuyInterval")]
        public int LimitBuyInterval { get; set; }

        /// <summary>
        /// 时间周期内购买商品数量
        /// </summary>
        [JsonProperty("limitBuy")]
        public int LimitBuy { get; set; }

        /// <summary>
        /// 礼包商品
        /// </summary>
        [JsonProperty("productsInPackage")]
        public List<ProductInPackage> ProductsInPackage { get; set; }
    }
}
