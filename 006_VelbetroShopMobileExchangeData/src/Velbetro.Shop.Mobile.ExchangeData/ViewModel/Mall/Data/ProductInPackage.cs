using Newtonsoft.Json;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    /// <summary>
    /// A product inside a gift package.
    /// </summary>
    [JsonObject]
    public class ProductInPackage
    {
    }
}
