/*
 * Exposes ProductCollectionTemplate as a result type and adds no members of its own.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class ProductCollectionResult : ProductCollectionTemplate
    {
    }
}
