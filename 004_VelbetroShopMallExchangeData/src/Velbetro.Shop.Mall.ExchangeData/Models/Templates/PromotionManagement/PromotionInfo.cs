/*
 * Adds no members, so it serializes exactly as PromotionTemplate does.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    [JsonObject]
    public class PromotionInfoTemplate : PromotionTemplate
    {
    }
}
