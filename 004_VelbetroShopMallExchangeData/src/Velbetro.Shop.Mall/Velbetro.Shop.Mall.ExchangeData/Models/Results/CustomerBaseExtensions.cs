using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using Newtonsoft.Json;

    /// <summary>
    /// 客户扩展信息
    /// </summary>
    public class CustomerBaseExtensions
    {
        /// <summary>
        /// 客户ID
        /// </summary>
        [JsonProperty("customer_id")] public long CustomerId { get; set; }

        /// <summary>
        /// 账期ID
        /// 客户周期列表的关系ID
        /// </summary>
        [JsonProperty("credit_period_id")] public long CreditPeriodId { get; set; }

        /// <summary>
        /// 是否货到付款
        /// </summary>
        [JsonProperty("is_cod")] public bool IsCOD { get; set; }

        /// <summary>
        /// 是否非众客定期
        /// </summary>
        [JsonProperty("is_non_top")] public bool IsNonTOP { get; set; }

        /// <summary>
        /// 是否银行转账
        /// </summary>
        [JsonProperty("is_bank_transfer")] public bool IsBankTransfer { get; set; }

        /// <summary>
        /// 预警时间
        /// </summary>
        [JsonProperty("warning_time_order")] public DateTime WarningTimeOrder { get; set; }
    }
}
