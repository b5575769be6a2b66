/*
 * Extends the additional fee configuration template with a formula string and a type name,
 * serialized as formula and type_name.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class AdditionalFeeConfigurationResult:AdditionalFeeConfigurationTemplate
    {
        [JsonProperty("formula")]
        public string Formula { get; set; }

        [JsonProperty("type_name")]
        public string TypeName { get; set; }
    }
}
