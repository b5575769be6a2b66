using System.Collections.Generic;
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 促销详情
    /// </summary>
    [JsonObject]
    public class PromotionDetailInfo
    {
        /// <summary>
        /// 渠道范围
        /// </summary>
        [JsonProperty("channel_promotions")]
        public List<ChannelPromotionInfo> ChannelPromotions { get; set; }

        /// <summary>
        /// 产品规模
        /// </summary>
        [JsonProperty("product_promotions")]
        public List<ProductPromotionInfo> ProductPromotions { get; set; }
    }
}
