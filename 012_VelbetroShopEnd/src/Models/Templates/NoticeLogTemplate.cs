/*
 * Logs that a customer read a platform or agency notice by pairing the customer and notice ids
 * with a read time.
 */
using System;
using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// 平台、代理公告查看记录
    /// </summary>
    [JsonObject]
    public class NoticeLogTemplate
    {
        /// <summary>
        /// 序号
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 客户ID
        /// </summary>
        [JsonProperty("customer_id")]
        public long CustomerId { get; set; }

        /// <summary>
        /// 公告记录ID
        /// </summary>
        [JsonProperty("notice_id")]
        public long NoticeId { get; set; }

        /// <summary>
        /// This property is non-nullable, so omitting read_time yields DateTime.MinValue rather
        /// than null.
        /// </summary>
        [JsonProperty("read_time")]
        public DateTime ReadTime { get; set; }
    }
}
