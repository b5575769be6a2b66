/*
 * Extends the address fields inherited from AddressTemplate with a settable full_address string
 * that passes through JSON unchanged.
 */
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    public class AddressResult : AddressTemplate
    {
        /// <summary>
        /// 完整地址
        /// </summary>
        [JsonProperty("full_address")]
        public string FullAddress { get; set; }
    }
}
