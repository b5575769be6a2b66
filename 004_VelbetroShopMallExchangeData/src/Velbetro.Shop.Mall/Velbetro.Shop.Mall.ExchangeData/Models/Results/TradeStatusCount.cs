/*
 * Counts trades by status: awaiting payment, awaiting delivery, delivered, successful and closed,
 * plus a total.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using Newtonsoft.Json;

    /// <summary>
    /// Each count is set independently from its JSON key. Nothing here makes TotalCount equal the
    /// sum of the five status counts; for example, 2, 3, 1, 4 and 0 can sit beside any total.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class TradeStatusCount
    {
        /// <summary>
        /// 待支付跑数量
        /// </summary>
        [JsonProperty("wait_pay_count")] public int WaitPayCount { get; set; }

        /// <summary>
        /// 待发货数量
        /// </summary>
        [JsonProperty("wait_delivery_count")] public int WaitDeliveryCount { get; set; }

        /// <summary>
        /// 已发货数量
        /// </summary>
        [JsonProperty("deliveried_count")] public int DeliveriedCount { get; set; }

        /// <summary>
        /// 交易成功数量
        /// </summary>
        [JsonProperty("success_count")] public int SuccessCount { get; set; }

        /// <summary>
        /// 交易关闭数量
        /// </summary>
        [JsonProperty("close_count")] public int CloseCount { get; set; }

        /// <summary>
        /// 总数量
        /// </summary>
        [JsonProperty("total_count")] public int TotalCount { get; set; }
    }
}
