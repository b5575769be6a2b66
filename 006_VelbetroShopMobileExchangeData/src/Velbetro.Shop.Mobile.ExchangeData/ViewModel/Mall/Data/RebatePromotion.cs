using Newtonsoft.Json;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    /// <summary>
    /// A rebate promotion of an order.
    /// </summary>
    [JsonObject]
    public class RebatePromotion
    {
    }
}
