/*
 * Exposes the promotion template fields unchanged, under a result type name.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using Templates;
    using Newtonsoft.Json;

    [JsonObject(MemberSerialization.OptIn)]
    public class PromotionResult : PromotionTemplate
    {
    }
}
