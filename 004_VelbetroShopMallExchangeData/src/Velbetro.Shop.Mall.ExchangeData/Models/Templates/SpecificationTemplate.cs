/*
 * Specification definition with an id, an owning category, a name, an external id, and unit and
 * deletion flags. Absent ids read as zero and absent flags as false.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    using Newtonsoft.Json;

    [JsonObject()]
    public class SpecificationTemplate
    {
        [JsonProperty("id")]
        public long Id { set; get; }
        [JsonProperty("category_id")]
        public long CategoryId { set; get; }
        [JsonProperty("name")]
        public string Name { set; get; }
        [JsonProperty("ext_id")]
        public string ExtId { set; get; }
        [JsonProperty("is_unit")]
        public bool IsUnit { set; get; }
        [JsonProperty("is_del")]
        public bool IsDel { set; get; }
    }
}
