/*
 * Pairs one SKU with one promotion, carrying the promotion's id, name and numeric type as JSON
 * fields.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using Newtonsoft.Json;

    /// <summary>
    /// OptIn limits serialization to the four properties marked JsonProperty.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class SkuInPromotionBaseInfoResult
    {
        [JsonProperty("sku_id")] public long SkuId { get; set; }
        [JsonProperty("promotion_id")] public long PromotionId { get; set; }
        [JsonProperty("promotion_name")] public string PromotionName { get; set; }
        [JsonProperty("promotion_type")] public int PromotionType { get; set; }
    }
}
