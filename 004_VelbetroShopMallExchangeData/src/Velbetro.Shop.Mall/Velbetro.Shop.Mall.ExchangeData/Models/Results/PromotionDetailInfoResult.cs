/*
 * Groups the channel-level and product-level promotion entries of one promotion into two lists.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using Newtonsoft.Json;

    [JsonObject(MemberSerialization.OptIn)]
    public class PromotionDetailInfoResult
    {
        /// <summary>
        /// Both lists start empty, so a new object, or JSON that lacks the key, gives an empty list
        /// rather than null.
        /// </summary>
        [JsonProperty("channel_promotions")]
        public List<ChannelPromotionInfoResult> ChannelPromotions { get; set; } =
            new List<ChannelPromotionInfoResult>();
        [JsonProperty("product_promotions")]
        public List<ProductPromotionInfoResult> ProductPromotions { get; set; } =
            new List<ProductPromotionInfoResult>();
    }
}
