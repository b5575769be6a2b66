using System;
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// 浏览足迹
    /// </summary>
    [JsonObject]
    public class FootMarkTemplate
    {
        /// <summary>
        /// 序号
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 总公司客户ID
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }

        /// <summary>
        /// 分公司客户ID
        /// </summary>
        [JsonProperty("branch_c_id")]
        public long BranchCId { get; set; }

        /// <summary>
        /// 代理ID
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }

        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }

        /// <summary>
        /// 当前用户ID
        /// </summary>
        [JsonProperty("customer_id")]
        public long CustomerId { get; set; }

        /// <summary>
        /// 足迹ID
        /// </summary>
        [JsonProperty("mark_id")]
        public long MarkId { get; set; }

        /// <summary>
        /// 所属MarkId
        /// </summary>
        [JsonProperty("pid")]
        public long Pid { get; set; }

        /// <summary>
        /// 足迹类型
        /// </summary>
        [JsonProperty("mark_type")]
        public EFootMarkType MarkType { get; set; }

        /// <summary>
        /// 足迹名称
        /// </summary>
        [JsonProperty("mark_name")]
        public string MarkName { get; set; }

        /// <summary>
        /// 浏览时间
        /// </summary>
        [JsonProperty("view_time")]
        public DateTime ViewTime { get; set; }
    }
}
