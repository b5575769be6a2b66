using System;
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// 平台、代理公告记录
    /// </summary>
    [JsonObject]
    public class NoticeRecordTemplate
    {
        /// <summary>
        /// 序号
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 总部客户ID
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

        /// <summary>
        /// 接收者类型
        /// </summary>
        [JsonProperty("receiver_type")]
        public ENoticeReceiverType ReceiverType { get; set; }

        /// <summary>
        /// 接收者ID
        /// </summary>
        [JsonProperty("receiver_id")]
        public long ReceiverId { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        [JsonProperty("content")]
        public string Content { get; set; }

        /// <summary>
        /// 发送时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 公告分组类型
        /// </summary>
        [JsonProperty("group_type")]
        public ENoticeGroupType GroupType { get; set; }
    }
}
