/*
 * Route output type that adds nothing to TransportationOrderPathsTemplate except the JsonObject
 * attribute.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Transportation.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Results
{
    [JsonObject]
    public class TransportationOrderPathsResult : TransportationOrderPathsTemplate
    {
    }
}
