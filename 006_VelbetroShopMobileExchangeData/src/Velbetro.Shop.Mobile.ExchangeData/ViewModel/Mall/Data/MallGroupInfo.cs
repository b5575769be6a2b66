/*
 * Carries two group lists, ordinary and system groups, under camelCase keys; neither list is
 * initialized, so either may be null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    [JsonObject]
    public class MallGroupInfo
    {
        /// <summary>
        /// 组集合
        /// </summary>
        [JsonProperty("groups")]
        public List<Group> Groups { get; set; }

        /// <summary>
        /// 系统组集合
        /// </summary>
        [JsonProperty("sysGroups")]
        public List<Group>SysGroups { get; set; }
    }
}
