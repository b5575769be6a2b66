using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// token
    /// </summary>
    [JsonObject]
    public class FirebaseTemplate
    {
        /// <summary>
        /// Id
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// CustomerId
        /// </summary>
        [JsonProperty("cus_id")]
        public long? CustomerId { get; set; }

        /// <summary>
        /// token
        /// </summary>
        [JsonProperty("token")]
        public string Token { get; set; }
    }
}
