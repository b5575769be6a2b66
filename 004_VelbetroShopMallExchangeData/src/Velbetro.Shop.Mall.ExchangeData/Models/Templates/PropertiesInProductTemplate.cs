/*
 * A JSON-mapped pairing of one product property with its chosen value. Each id is carried with its
 * display name, so showing the pair needs no lookup.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    /// <summary>
    /// The ids and names are set independently, so nothing here keeps a name in step with its id.
    /// </summary>
    [JsonObject]
    public class PropertiesInProductTemplate
    {
        /// <summary>
        /// 属性ID
        /// </summary>
        [JsonProperty("property_id")]
        public long PropertyId { get; set; }

        /// <summary>
        /// 属性名
        /// </summary>
        [JsonProperty("property_name")]
        public string PropertyName { get; set; }

        /// <summary>
        /// 属性值ID
        /// </summary>
        [JsonProperty("property_value_id")]
        public long PropertyValueId { get; set; }

        /// <summary>
        ///属性值名
        /// </summary>
        [JsonProperty("property_value_name")]
        public string PropertyValueName { get; set; }
    }
}
