using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    public class XenditDisbursementBankTemplate
    {
        /// <summary>
        /// Bank code, used throughout Xendit APIs to reference the bank institution.
        /// </summary>
        [JsonProperty("code")]
        public string Code { get; set; }
        /// <summary>
        /// Name of institution.
        /// </summary>
        [JsonProperty("name")]

        public string Name { get; set; }
    }
}
