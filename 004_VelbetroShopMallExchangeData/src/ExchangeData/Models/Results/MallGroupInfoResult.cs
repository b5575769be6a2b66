/*
 * Holds two group lists side by side, Groups and SysGroups, both of GroupResult.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class MallGroupInfoResult
    {
        public List<GroupResult> Groups { get; set; }

        public List<GroupResult> SysGroups { get; set; }
    }
}
