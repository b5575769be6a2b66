using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 产品上架频道产品销售状态参数
    /// </summary>
    [JsonObject]
    public class ProductStatusInSaleInfo
    {
        /// <summary>
        /// 配送（产品)店铺ID
        /// </summary>
        public long DeliveryShopId { get; set; }

        /// <summary>
        /// 域名Id
        /// </summary>
        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }

        /// <summary>
        /// 产品Id
        /// </summary>
        [JsonProperty("product_id")]
        public long ProductId { get; set; }

        /// <summary>
        /// 状态(是否能在域名显示/可售状态待定？)
        /// </summary>
        [JsonProperty("status")]
        public int Status { get; set; }
    }
}
