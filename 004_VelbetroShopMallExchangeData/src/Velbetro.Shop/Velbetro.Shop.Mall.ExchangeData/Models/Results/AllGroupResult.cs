/*
 * Returns two group lists side by side, agency groups under agency_groups and point groups under
 * point_groups, both as GroupInfoResult.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class AllGroupResult
    {
        [JsonProperty("agency_groups")]
        public List<GroupInfoResult> Groups { get; set; }

        [JsonProperty("point_groups")]
        public List<GroupInfoResult> PointGroups { get; set; }
    }
}
