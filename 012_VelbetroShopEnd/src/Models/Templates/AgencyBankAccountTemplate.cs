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
        /// <summary>
        /// The bank the account is held at.
        /// </summary>
        [JsonProperty("bank")]
        public string Bank { get; set; }
        /// <summary>
        /// The account's number.
        /// </summary>
        [JsonProperty("account_id")]
        public string AccountId { get; set; }
        /// <summary>
        /// The name the account is held in.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
