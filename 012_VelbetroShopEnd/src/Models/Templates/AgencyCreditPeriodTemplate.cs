using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// An agency's credit period.
    /// </summary>
    [JsonObject]
    public class AgencyCreditPeriodTemplate
    {
        [JsonProperty("id")]
        public long Id { get; set; }
        /// <summary>
        /// The terms of payment's name (as a trade's TOPName shows it).
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// How many days after delivery the order is due.
        /// </summary>
        [JsonProperty("days")]
        public int Days { get; set; }
    }
}
