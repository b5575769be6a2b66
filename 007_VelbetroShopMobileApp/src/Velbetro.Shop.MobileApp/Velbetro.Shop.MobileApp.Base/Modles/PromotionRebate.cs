using Newtonsoft.Json;

namespace Velbetro.Shop.MobileApp.Modles
{
    /// <summary>
    /// 促销返现金原数据
    /// </summary>
    [JsonObject]
    public class PromotionRebate
    {
        /// <summary>
        /// Gets or sets 表ID.
        /// </summary>
        [JsonProperty("promotionId")]
        public long PromotionId { get; set; }

        /// <summary>
        /// Gets or sets 返现ID.
        /// </summary>
        [JsonProperty("promotionRebateId")]
        public long PromotionRebateId { get; set; }

        /// <summary>
        /// 优惠名称.
        /// </summary>
        [JsonProperty("promotionName")]
        public string PromotionName { get; set; }

        /// <summary>
        /// Gets or sets 返回现金
        /// </summary>
        [JsonProperty("rebateCash")]
        public decimal RebateCash { get; set; }

        /// <summary>
        /// Gets or sets 优惠前原价.
        /// </summary>
        [JsonProperty("BeforRebateTotalPrice")]
        public decimal BeforRebateTotalPrice { get; set; }

        /// <summary>
        /// Gets or sets 优惠后的价格.
        /// </summary>
        [JsonProperty("finalTotalPrice")]
        public decimal FinalTotalPrice { get; set; }
    }
}
