using System.Collections.Generic;
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    /// <summary>
    /// A promotion as the customer reads it: its type, what it matches (a product or the order) and its lines.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PromotionDescribeInfoResult
    {
        [JsonProperty("promotion_type")]
        public int PromotionType { get; set; }

        /// <summary>
        /// What the promotion matches, as a display name ("Order"/"Pesanan" for the whole order).
        /// </summary>
        [JsonProperty("match_mode")]
        public string MatchMode { get; set; }

        [JsonProperty("items")]
        public List<PromotionItemDescribeInfoResult> Items { get; set; } = new List<PromotionItemDescribeInfoResult>();
    }
}
