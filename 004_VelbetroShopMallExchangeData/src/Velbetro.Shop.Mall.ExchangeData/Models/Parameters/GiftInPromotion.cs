/*
 * A gift within a promotion condition: the SKU given and how many, mapped to snake-case JSON keys.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class GiftInPromotion
    {
        [JsonProperty("sku_id")]
        public long SkuId { get; set; }

        [JsonProperty("quantity")]
        public int Quantity { get; set; }
    }
}
