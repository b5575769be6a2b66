/*
 * Allocation of a voucher to a salesman, holding the row id, the voucher id, the salesman id and
 * the remaining usable face value as a decimal.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    [JsonObject()]
    public class VoucherSalesmanTemplate
    {
        /// <summary>
        /// Id is the row's own key, and SurplusAmount is stored as given; this class never reduces
        /// it.
        /// </summary>
        [JsonProperty("id")]
        public long Id { set; get; }
        /// <summary>
        /// 抵用券Id
        /// </summary>
        [JsonProperty("voucher_id")]
        public long VoucherId { set; get; }
        /// <summary>
        /// 外勤企业微信ID
        /// </summary>
        [JsonProperty("salesman_id")]
        public long SalesmanId { set; get; }
        /// <summary>
        /// 剩余可用面值
        /// </summary>
        [JsonProperty("surplus_amount")]
        public decimal SurplusAmount { set; get; }
    }
}
