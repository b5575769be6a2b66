using Newtonsoft.Json;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    /// <summary>
    /// A gift of a promotion.
    /// </summary>
    [JsonObject]
    public class PromotionGift
    {
    }
}
