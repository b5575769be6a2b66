/*
 * Links one SKU id to a buy count, serialized as sku_id and history_buy_count.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class HistoryBuyCountResult
    {
        [JsonProperty(PropertyName = "sku_id")]
        public long SkuId { get; set; }

        [JsonProperty(PropertyName = "history_buy_count")]
        public int HistoryBuyCount { get; set; }
    }
}
