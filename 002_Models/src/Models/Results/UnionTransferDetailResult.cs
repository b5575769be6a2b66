/*
 * Result form of a transfer detail that adds a pay type text, serialized by Newtonsoft.Json under
 * the key pay_type_str.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    [JsonObject]
    public class UnionTransferDetailResult : UnionTransferDetailTemplate
    {
        [JsonProperty("pay_type_str")]
        public string PayTypeStr { get; set; }

    }
}
