/*
 * Batch audit request for customers, serialized with snake_case JSON keys. Ids holds the customer
 * IDs as a list, so it is written as a JSON array of numbers. AuditSuccess records the outcome,
 * and AuditFailReason holds the text for a failed audit. ChannelId, CreditPeriodId and SalesmanId
 * are plain longs, so an unset one reads as 0 rather than null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class AuditCustomerInfo
    {
        /// <summary>
        /// 多个顾客ID串联，逗号分隔
        /// </summary>
        [JsonProperty("ids")]
        public List<long> Ids { get; set; }

        /// <summary>
        /// 审核是否成功
        /// </summary>
        [JsonProperty("audit_success")]
        public bool AuditSuccess { get; set; }

        /// <summary>
        /// 业务员户ID
        /// </summary>
        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }

        /// <summary>
        /// 授信期ID
        /// </summary>
        [JsonProperty("credit_period_id")]
        public long CreditPeriodId { get; set; }

        /// <summary>
        /// 审核失败原因
        /// </summary>
        [JsonProperty("audit_fail_reason")] 
        public string AuditFailReason { get; set; }

        /// <summary>
        /// 区域经理ID
        /// </summary>
        [JsonProperty("salesman_id")]
        public long SalesmanId { get; set; }
    }
}
