/*
 * Holds source and target specification value ids under src_spv_ids and target_spv_ids; nothing
 * here pairs the two lists by position.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class SpecificationMappingInfo
    {
        [JsonProperty("src_spv_ids")]
        public List<long> SrcSpvIds { get; set; }

        [JsonProperty("target_spv_ids")]
        public List<long> TargetSpvIds { get; set; }
    }
}
