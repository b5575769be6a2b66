/*
 * Describes one promotion item by id, integer type code, description and title, with the quantity
 * and amount it applies to.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using Newtonsoft.Json;

    [JsonObject(MemberSerialization.OptIn)]
    public class PromotionItemDescribeInfoResult
    {
        [JsonProperty("id")] public long Id { get; set; }
        [JsonProperty("desc")] public string Desc { get; set; }
        [JsonProperty("promotion_type")] public int PromotionType { get; set; }
        /// <summary>
        /// The JSON key is quantity while the C# name is Qty, and decimal lets fractional
        /// quantities through.
        /// </summary>
        [JsonProperty("quantity")] public decimal Qty { get; set; }
        [JsonProperty("amount")] public decimal Amount { get; set; }
        [JsonProperty("title")] public string Title { get; set; }
    }
}
