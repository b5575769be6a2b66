/*
 * Extends the promotion template fields with a detail object that holds its channel and product
 * promotion lists.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using Templates;
    using Newtonsoft.Json;

    [JsonObject(MemberSerialization.OptIn)]
    public class PromotionInfoResult : PromotionInfoTemplate
    {
        [JsonProperty("detail")] public PromotionDetailInfoResult Detail { get; set; }
    }
}
