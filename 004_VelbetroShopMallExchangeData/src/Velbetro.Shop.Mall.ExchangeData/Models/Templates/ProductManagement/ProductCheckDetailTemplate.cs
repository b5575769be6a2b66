/*
 * A JSON-mapped record of one review step on a product. It holds who applied and when, who
 * reviewed and when, the outcome, and the reply. Type, Status and ReplyType are enums.
 */
using Newtonsoft.Json;
using System;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    /// <summary>
    /// CheckTime is a non-nullable DateTime, so a step not yet reviewed still carries a value; when
    /// JSON omits it, deserialization leaves DateTime.MinValue. Unless a string enum converter is
    /// set up, Newtonsoft writes the three enums as numbers, so reordering their members changes
    /// the data.
    /// </summary>
    [JsonObject]
    public class ProductCheckDetailTemplate
    {
        /// <summary>
        /// 主键
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 审核单号
        /// </summary>
        [JsonProperty("check_id")]
        public long CheckId { get; set; }

        /// <summary>
        /// 审核类型（上下架，审核）
        /// </summary>
        [JsonProperty("type")]
        public EProductCheckType Type { get; set; }

        /// <summary>
        /// 审核状态
        /// </summary>
        [JsonProperty("status")]
        public EProductCheckStatus Status { get; set; }

        /// <summary>
        /// 申请人
        /// </summary>
        [JsonProperty("creator")]
        public string Creator { get; set; }

        /// <summary>
        /// 申请时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 审核人
        /// </summary>
        [JsonProperty("checker")]
        public string Checker { get; set; }

        /// <summary>
        /// 审核时间
        /// </summary>
        [JsonProperty("check_time")]
        public DateTime CheckTime { get; set; }

        /// <summary>
        /// 回复方式（条款，自定义）
        /// </summary>
        [JsonProperty("reply_type")]
        public EProductCheckReplyType ReplyType { get; set; }

        /// <summary>
        /// 回复内容
        /// </summary>
        [JsonProperty("content")]
        public string Content { get; set; }


    }
}
