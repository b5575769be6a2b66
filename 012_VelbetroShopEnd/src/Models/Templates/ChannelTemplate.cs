using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// A sales channel of an agency.
    /// </summary>
    [JsonObject]
    public class ChannelTemplate
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// Agency id.
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
