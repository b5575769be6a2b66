using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// A bank account bound to an agency.
    /// </summary>
    [JsonObject]
    public class AgencyBankAccountTemplate
    {
        [JsonProperty("id")]
        public long Id { get; set; }
    }
}
