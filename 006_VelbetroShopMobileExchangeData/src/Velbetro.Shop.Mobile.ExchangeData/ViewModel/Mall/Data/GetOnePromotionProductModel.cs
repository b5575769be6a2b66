/*
 * One promotion's id, name and product ids, plus a GroupResult, all serialized under snake_case
 * keys such as product_ids and all_group.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    [JsonObject]
    public class GetOnePromotionProductModel
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("product_ids")]
        public List<long> ProductIds { get; set; }

        [JsonProperty("all_group")]
        public GroupResult AllGroup { get; set; }
    }
}
