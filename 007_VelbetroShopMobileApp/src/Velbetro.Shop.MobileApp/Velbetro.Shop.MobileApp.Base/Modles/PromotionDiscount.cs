using Newtonsoft.Json;

namespace Velbetro.Shop.MobileApp.Modles
{
    /// <summary>
    /// 促销打折原数据.
    /// </summary>
    [JsonObject]
    public class PromotionDiscount
    {
        /// <summary>
        /// Gets or sets 表ID.
        /// </summary>
        [JsonProperty("promotionId")]
        public long PromotionId { get; set; }

        /// <summary>
        /// Gets or sets 打折ID.
        /// </summary>
        [JsonProperty("promotionDiscountId")]
        public long PromotionDiscountId { get; set; }

        /// <summary>
        /// 优惠名称.
        /// </summary>
        [JsonProperty("promotionName")]
        public string PromotionName { get; set; }

        /// <summary>
        /// Gets or sets the discount.
        /// 打折.
        /// </summary>
        [JsonProperty("discount")]
        public float Discount { get; set; }

        /// <summary>
        /// Gets or sets 优惠前原价.
        /// </summary>
        [JsonProperty("beforeDiscountTotalPrice")]
        public decimal BeforeDiscountTotalPrice { get; set; }

        /// <summary>
        /// Gets or sets 优惠后的价格.
        /// </summary>
        [JsonProperty("finalTotalPrice")]
        public decimal FinalTotalPrice { get; set; }
    }
}
