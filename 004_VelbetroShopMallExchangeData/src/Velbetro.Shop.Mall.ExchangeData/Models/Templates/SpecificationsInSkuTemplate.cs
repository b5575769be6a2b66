/*
 * Pairs a specification with one chosen value as used in a SKU, holding both ids next to both
 * names. Ids read as zero and names as null when absent.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    using Newtonsoft.Json;

    [JsonObject()]
    public class SpecificationsInSkuTemplate
    {
        [JsonProperty("specification_id")]
        public long SpecificationId { set; get; }
        [JsonProperty("specification_name")]
        public string SpecificationName { set; get; }
        [JsonProperty("specification_value_id")]
        public long SpecificationValueId { set; get; }
        [JsonProperty("specification_value_name")]
        public string SpecificationValueName { set; get; }
    }
}
