/*
 * Exposes the brand template as a JSON result type and adds no members of its own.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class BrandResult:Templates.BrandTemplate
    {
    }
}
