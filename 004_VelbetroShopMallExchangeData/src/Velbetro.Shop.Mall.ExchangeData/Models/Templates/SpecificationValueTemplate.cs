/*
 * One value of a specification, linked to it through specification_id, with a name, an external
 * id, a deletion flag and a creation time. A missing created key leaves DateTime.MinValue.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    using Newtonsoft.Json;
    using System;

    [JsonObject()]
    public class SpecificationValueTemplate
    {
        [JsonProperty("id")]
        public long Id { set; get; }
        [JsonProperty("specification_id")]
        public long SpecificationId { set; get; }
        [JsonProperty("name")]
        public string Name { set; get; }
        [JsonProperty("ext_id")]
        public string ExtId { set; get; }
        [JsonProperty("is_del")]
        public bool IsDel { set; get; }
        [JsonProperty("created")]
        public DateTime Created { set; get; }
    }
}
