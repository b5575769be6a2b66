namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using Newtonsoft.Json;
    /// <summary>
    /// 返现活动
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class RebateActivityResult
    {
        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }
        /// <summary>
        /// 活动ID
        /// </summary>
        [JsonProperty("promotion_id")]
        public long PromotionId { get; set; }
        /// <summary>
        /// 渠道ID
        /// </summary>
        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }
        /// <summary>
        /// 达到数量，默认为0
        /// </summary>
        [JsonProperty("reach_amount")]
        public int ReachAmount { get; set; }
        /// <summary>
        /// 达到金额，默认为0
        /// </summary>
        [JsonProperty("reach_price")]
        public decimal ReachPrice { get; set; }
        /// <summary>
        /// 返现金额
        /// </summary>
        [JsonProperty("rebate_cash")]
        public decimal RebateCash { get; set; }
        /// <summary>
        /// 返现金额类型
        /// 0.参与次数
        /// 1.达到金额
        /// </summary>
        [JsonProperty("rebate_cash_type")]
        public int RebateCashType { get; set; }
        /// <summary>
        /// 是否累计，用以允许达到情况下可以多次参加活动
        /// true为可以累计
        /// </summary>
        [JsonProperty("is_increase")]
        public bool IsIncrease { get; set; }
        /// <summary>
        /// 最大累计次数,0为无限制
        /// </summary>
        [JsonProperty("max_increase_times")]
        public int MaxIncreaseTimes { get; set; }
    }
}
