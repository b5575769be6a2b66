using System;
using Newtonsoft.Json;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Templates
{
    /// <summary>
    /// 银联转账模型
    /// </summary>
    [JsonObject]
    public class UnionTransferTemplate
    {
        /// <summary>
        /// 编号
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }
        /// <summary>
        /// 分销商编号 分销商量注册序号
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }
        /// <summary>
        /// 账单金额
        /// </summary>
        [JsonProperty("amount")]
        public decimal Amount { get; set; }
        /// <summary>
        /// 手续费比例
        /// </summary>
        [JsonProperty("rate")]
        public decimal Rate { get; set; }
        /// <summary>
        /// 手续费
        /// </summary>
        [JsonProperty("fee")]
        public decimal Fee { get; set; }
        /// <summary>
        /// 服务费
        /// </summary>
        [JsonProperty("service_charge")]
        public decimal ServiceCharge { get; set; }
        /// <summary>
        /// 最终金额
        /// </summary>
        [JsonProperty("final_amount")]
        public decimal FinalAmount { get; set; }
        /// <summary>
        /// 结算时间
        /// </summary>
        [JsonProperty("analysis_date")]
        public DateTime AnalysisDate { get; set; }
    }
}
