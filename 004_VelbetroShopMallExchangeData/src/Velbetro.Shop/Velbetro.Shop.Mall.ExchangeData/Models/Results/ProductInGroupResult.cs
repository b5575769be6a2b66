/*
 * Lists the agency groups and point groups a product belongs to, as two separate GroupResult
 * lists.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class ProductInGroupResult
    {
        [JsonProperty("agency_groups")]
        public List<GroupResult> AgencyGroups { get; set; }

        [JsonProperty("point_groups")]
        public List<GroupResult> PointGroups { get; set; }
    }
}
