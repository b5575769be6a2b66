using Newtonsoft.Json;
using System;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 当前转化率数据
    /// </summary>
    [JsonObject]
    public class CurrentConversionRateResult
    {
        /// <summary>
        /// 总管ID
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }
        /// <summary>
        ///  分公司ID
        /// </summary>
        [JsonProperty("branch_c_id")]
        public long BranchCId { get; set; }
        /// <summary>
        /// 经销商ID
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }
        /// <summary>
        ///  渠道ID
        /// </summary>
        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }
        /// <summary>
        /// 外键ID
        /// </summary>
        [JsonProperty("foreign_id")]
        public long ForeignId { get; set; }
        /// <summary>
        /// 外键类型-0：未知;1:货物；2：动态
        /// </summary>
        [JsonProperty("foreign_type")]
        public EFootMarkType ForeignType { get; set; }
        /// <summary>
        /// 外键名称 （未知;货物名称；动态标题）
        /// </summary>
        [JsonProperty("foreign_name")]
        public string ForeignName { get; set; }
        /// <summary>
        ///  浏览（查看）次数
        /// </summary>
        [JsonProperty("view_count")]
        public int ViewCount { get; set; }
        /// <summary>
        /// 购买（成交）次数
        /// </summary>
        [JsonProperty("buy_count")]
        public int BuyCount { get; set; }
        /// <summary>
        /// 转化率 = 购买数/浏览数
        /// </summary>
        [JsonProperty("rate")]
        public double Rate { get; set; }
        /// <summary>
        /// 创建时间（用于查询转为字符串）
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }
    }
}
