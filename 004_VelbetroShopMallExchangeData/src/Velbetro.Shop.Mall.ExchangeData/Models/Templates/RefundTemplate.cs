using Newtonsoft.Json;
using System;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    /// <summary>
    /// 退款信息
    /// </summary>
    [JsonObject]
    public class RefundTemplate
    {
        /// <summary>
        /// 主键
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }
    
        /// <summary>
        /// 总部公司
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }

        /// <summary>
        /// 管理公司
        /// </summary>
        [JsonProperty("branch_c_id")]
        public long BranchCId { get; set; }

        /// <summary>
        /// 城市公司
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }

        /// <summary>
        /// 客户ID
        /// </summary>
        [JsonProperty("customer_id")]
        public long CustomerId { get; set; }

        /// <summary>
        /// 报价单ID
        /// </summary>
        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }

        /// <summary>
        /// 订单ID
        /// </summary>
        [JsonProperty("trade_id")]
        public long TradeId { get; set; }

        /// <summary>
        /// 退单类型
        /// </summary>
        [JsonProperty("type")]
        public ERefundType Type { get; set; }

        /// <summary>
        /// 总退款金额
        /// </summary>
        [JsonProperty("total_price")]
        public decimal TotalPrice { get; set; }

        /// <summary>
        /// 线上退款金额
        /// </summary>
        [JsonProperty("online_price")]
        public decimal OnlinePrice { get; set; }

        /// <summary>
        /// 线下退款金额
        /// </summary>
        [JsonProperty("offline_price")]
        public decimal OfflinePrice { get; set; }

        /// <summary>
        /// 退款原因
        /// </summary>
        [JsonProperty("refund_reason")]
        public string RefundReason { get; set; }

        /// <summary>
        /// 退款状态
        /// </summary>
        [JsonProperty("status")]
        public ERefundStatus Status { get; set; }

        /// <summary>
        /// 数据提交状态
        /// </summary>
        [JsonProperty("submit_status")]
        public ERefundSubmitStatus SubmitStatus { get; set; }

        /// <summary>
        /// 提交退款金额
        /// </summary>
        [JsonProperty("submit_amount")]
        public decimal SubmitedAmount { get; set; }

        /// <summary>
        /// 用户退款金额
        /// </summary>
        [JsonProperty("refunded_amount")]
        public decimal RefundedAmount { get; set; }

        /// <summary>
        /// 退款发起人
        /// </summary>
        [JsonProperty("creator")]
        public string Creator { get; set; }

        /// <summary>
        /// 退款时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }

    }

}
