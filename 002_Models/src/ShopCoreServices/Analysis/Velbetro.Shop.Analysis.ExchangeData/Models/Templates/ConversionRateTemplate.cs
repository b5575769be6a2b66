using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Templates
{
    /// <summary>
    /// 转换率
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ConversionRateTemplate
    {
        /// <summary>
        /// 主键
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }
        /// <summary>
        /// 总店
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }
        /// <summary>
        /// 连锁
        /// </summary>
        [JsonProperty("branch_c_id")]
        public long BranchCId { get; set; }
        /// <summary>
        /// 代理商
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }
        /// <summary>
        /// 渠道
        /// </summary>
        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }
        /// <summary>
        /// 外键
        /// </summary>
        [JsonProperty("foreign_id")]
        public long ForeignId { get; set; }
        /// <summary>
        /// 外键类型
        /// </summary>
        [JsonProperty("foreign_type")]
        public int ForeignType { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty("foreign_name")]
        public string ForeignName { get; set; }
        /// <summary>
        /// 访问次数
        /// </summary>
        [JsonProperty("view_count")]
        public int ViewCount { get; set; }
        /// <summary>
        /// 购买量
        /// </summary>
        [JsonProperty("buy_count")]
        public int BuyCount { get; set; }
        /// <summary>
        /// 转换率
        /// </summary>
        [JsonProperty("rate")]
        public double Rate { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }
    }
}
