using Newtonsoft.Json;
using ValleLia.Data.Attributes;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class ProductCollectionResult : ProductCollectionTemplate
    {
    }
}
