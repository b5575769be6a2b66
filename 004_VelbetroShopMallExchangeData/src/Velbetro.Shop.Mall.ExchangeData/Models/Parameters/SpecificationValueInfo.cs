/*
 * Adds no members to SpecificationValueTemplate and is marked for Newtonsoft object serialization.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class SpecificationValueInfo : SpecificationValueTemplate
    {
    }
}
