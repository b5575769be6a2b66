/*
 * Group detail that extends GroupTemplate with its child groups, each a GroupResult, written as a
 * JSON array under child_groups.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class GroupInfoResult : GroupTemplate
    {
        [JsonProperty(PropertyName = "child_groups")]
        public List<GroupResult> ChildGroups { get; set; }
    }
}
