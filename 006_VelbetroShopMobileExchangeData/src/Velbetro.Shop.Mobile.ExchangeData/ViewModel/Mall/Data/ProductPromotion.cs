using Newtonsoft.Json;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    /// <summary>
    /// A promotion on a cart product.
    /// </summary>
    [JsonObject]
    public class ProductPromotion
    {
    }
}
