/*
 * Binds a channel id to its list of promotion conditions for JSON exchange.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class ChannelPromotionInfo
    {
        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }

        /// <summary>
        /// There is no initializer, so this is null when the JSON omits the key.
        /// </summary>
        [JsonProperty("conditions")]
        public List<ConditionInPromotionInfo> Conditions { get; set; }
    }
}
