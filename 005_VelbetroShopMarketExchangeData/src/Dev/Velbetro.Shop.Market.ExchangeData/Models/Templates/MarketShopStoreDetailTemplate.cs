using System;
using Newtonsoft.Json;
namespace Velbetro.Shop.Market.ExchangeData.Models.Templates
{
    /// <summary>
    /// 门店库存明细
    /// </summary>
    [JsonObject]
    public class MarketShopStoreDetailTemplate
    {
        /// <summary>
        /// id
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 店铺ID
        /// </summary>
        [JsonProperty("shop_id")]
        public long ShopId { get; set; }

        /// <summary>
        /// 门店库存旧编号
        /// </summary>
        [JsonProperty("shop_store_id")]
        public long ShopStoreId { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        [JsonProperty("product_id")]
        public long ProductId { get; set; }

        /// <summary>
        /// 商品SKU ID
        /// </summary>
        [JsonProperty("sku_id")]
        public long SkuId { get; set; }

        /// <summary>
        /// 商品
        /// </summary>
        [JsonProperty("product_name")]
        public string ProductName { get; set; }

        /// <summary>
        /// 商品sku
        /// </summary>
        [JsonProperty("sku_name")]
        public string SkuName { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        [JsonProperty("code")]
        public string Code { get; set; }

        /// <summary>
        /// 自有编码
        /// </summary>
        [JsonProperty("own_code")]
        public string OwnCode { get; set; }

        /// <summary>
        /// 条码
        /// </summary>
        [JsonProperty("barcode")]
        public string Barcode { get; set; }

        /// <summary>
        /// 库存数
        /// </summary>
        [JsonProperty("quantity")]
        public int Quantity { get; set; }

        /// <summary>
        /// 是否预警
        /// </summary>
        [JsonProperty("is_warning")]
        public bool IsWarning { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }


    }
}
