/*
 * Channel record for JSON output that adds head office and branch company IDs, keyed head_c_id and
 * branch_c_id, to ChannelTemplate.
 */
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    [JsonObject]
    public class ChannelResult : ChannelTemplate
    {
        /// <summary>
        /// 总管ID
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }
        /// <summary>
        /// 分公司ID
        /// </summary>
        [JsonProperty("branch_c_id")]
        public long BranchCId { get; set; }
    }
}
