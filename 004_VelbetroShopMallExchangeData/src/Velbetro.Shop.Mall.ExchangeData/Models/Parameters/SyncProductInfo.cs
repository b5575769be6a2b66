/*
 * Pairs target channel ids with the product infos to sync into them, under the channel_ids and
 * product_infos JSON keys.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class SyncProductInfo
    {
        [JsonProperty("channel_ids")]
        public List<long> ChannelIds { get; set; }

        [JsonProperty("product_infos")]
        public List<ProductInfo> ProductInfos { get; set; }
    }
}
