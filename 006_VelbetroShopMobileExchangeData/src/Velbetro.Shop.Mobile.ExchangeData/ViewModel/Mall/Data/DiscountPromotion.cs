/*
 * Describes one discount promotion: its name, a discount value as a double, and the original and
 * final totals as decimals.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    [JsonObject]
    public class DiscountPromotion
    {
        [JsonProperty("promotionName")]
        public string PromotionName { get; set; }

        [JsonProperty("discount")]
        public double Discount { get; set; }

        [JsonProperty("originalTotalPrice")]
        public decimal OriginalTotalPrice { get; set; }

        [JsonProperty("finalTotalPrice")]
        public decimal FinalTotalPrice { get; set; }
    }
}
