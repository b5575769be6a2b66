using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// A customer's shipping address (camelCase on the wire, as the app names its members).
    /// </summary>
    [JsonObject]
    public class AddressTemplate
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// Customer id.
        /// </summary>
        [JsonProperty("cusId")]
        public long cusId { get; set; }

        /// <summary>
        /// Province.
        /// </summary>
        [JsonProperty("regionProvince")]
        public string regionProvince { get; set; }

        /// <summary>
        /// City.
        /// </summary>
        [JsonProperty("districtCity")]
        public string districtCity { get; set; }

        /// <summary>
        /// District.
        /// </summary>
        [JsonProperty("districtCounty")]
        public string districtCounty { get; set; }

        /// <summary>
        /// Community.
        /// </summary>
        [JsonProperty("community")]
        public string community { get; set; }

        /// <summary>
        /// Postal code.
        /// </summary>
        [JsonProperty("posta")]
        public long posta { get; set; }

        /// <summary>
        /// Receiver name.
        /// </summary>
        [JsonProperty("title")]
        public string title { get; set; }

        /// <summary>
        /// Street address.
        /// </summary>
        [JsonProperty("address")]
        public string address { get; set; }

        /// <summary>
        /// Note.
        /// </summary>
        [JsonProperty("note")]
        public string note { get; set; }

        /// <summary>
        /// Whether this is the default address.
        /// </summary>
        [JsonProperty("isDefault")]
        public bool isDefault { get; set; }

        /// <summary>
        /// Whether the address is deleted.
        /// </summary>
        [JsonProperty("isDeleted")]
        public bool isDeleted { get; set; }
    }
}
