using Newtonsoft.Json;
using Velbetro.Shop.Transportation.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters
{
    /// <summary>
    /// Printer input model made of the printer template plus a key, serialized under the JSON name
    /// key.
    /// </summary>
    public class TransportationPrinterParameter : TransportationPrinterTemplate
    {
        [JsonProperty("key")]
        public string Key { get; set; }
    }
}
