using System;
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// 积分
    /// </summary>
    [JsonObject]
    public class IntegralTemplate
    {
        /// <summary>
        /// id
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }
        /// <summary>
        /// 总部账号ID
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }
        /// <summary>
        /// 分公司账号ID
        /// </summary>
        [JsonProperty("branch_c_id")]
        public long BranchCId { get; set; }
        /// <summary>
        /// 代理ID
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }
        /// <summary>
        /// 应用来源
        /// </summary>
        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        [JsonProperty("customer_id")]
        public long CustomerId { get; set; }
        /// <summary>
        /// 积分来源
        /// </summary>
        [JsonProperty("source")]
        public EIntegralSourceType Source { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [JsonProperty("amount")]
        public decimal Amount { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        [JsonProperty("order_no")]
        public string OrderNo { get; set; }
        /// <summary>
        /// 是否已同步到用户中心
        /// </summary>
        [JsonProperty("is_synced")]
        public bool IsSynced { get; set; }
        /// <summary>
        /// 产生时间
        /// </summary>
        [JsonProperty("created")]
        public DateTime Created { get; set; }
        /// <summary>
        /// 积分获取截止时间
        /// </summary>
        [JsonProperty("order_limit_time")]
        public DateTime OrderLimitTime { get; set; }
        /// <summary>
        /// 是否获取：订单完结时已获取积分
        /// </summary>
        [JsonProperty("is_un_finish")]
        public bool IsUnFinish { get; set; }
        /// <summary>
        /// 订单金额
        /// </summary>
        [JsonProperty("order_money")]
        public decimal OrderMoney { get; set; }
    }
}
