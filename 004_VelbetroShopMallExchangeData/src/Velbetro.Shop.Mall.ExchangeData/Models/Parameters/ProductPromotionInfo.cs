using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 促销信息
    /// </summary>
    [JsonObject]
    public class ProductPromotionInfo
    {
        /// <summary>
        /// sku ID
        /// </summary>
        [JsonProperty("sku_id")]
        public long SkuId { get; set; }

        /// <summary>
        /// 产品组ID
        /// </summary>
        [JsonProperty("product_group_id")]
        public long ProductGroupId { get; set; }
    }
}
