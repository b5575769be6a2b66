using Newtonsoft.Json;
using System.Collections.Generic;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 代理商返回数据
    /// </summary>
    [JsonObject]
    public class AgencyResult : AgencyTemplate
    {
        /// <summary>
        /// 所属总管
        /// </summary>
        [JsonProperty("branch_c_name")]
        public string BranchCName { get; set; }
        /// <summary>
        /// 关联货物数量
        /// </summary>
        [JsonProperty("valid_block_count")]
        public int ValidBlockCount { get; set; }
        /// <summary>
        /// 支付方式
        /// </summary>
        [JsonProperty("pay_types")]
        public List<AgencyPayTypeResult> PayTypes { get; set; }
        /// <summary>
        /// 非基因数据，Tenant相关
        /// </summary>
        [JsonProperty("img_url")]
        public string ImgUrl { get; set; }
        /// <summary>
        /// 所属渠道名称
        /// </summary>
        public string ChannelName { get; set; }
    }
}
