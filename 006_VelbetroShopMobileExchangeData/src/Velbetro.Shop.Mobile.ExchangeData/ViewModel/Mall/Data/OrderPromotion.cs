/*
 * The order-level promotion outcome: totals before and after, gifts, and optional discount and
 * rebate details. No reference member is initialized, so each stays null when its JSON key is
 * absent, unlike the lists in CartPromotions.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    [JsonObject]
    public class OrderPromotion
    {
        [JsonProperty("originalTotalPrice")]
        public decimal OriginalTotalPrice { get; set; }

        [JsonProperty("finalTotalPrice")]
        public decimal FinalTotalPrice { get; set; }
        /// <summary>
        /// 赠品列表
        /// </summary>
        [JsonProperty("gifts")]
        public List<PromotionGift> Gifts { get; set; }
        
        /// <summary>
        /// 折扣促销信息
        /// </summary>
        [JsonProperty("discountPromotion")]
        public DiscountPromotion DiscountPromotion { get; set; }
        
        /// <summary>
        /// 返利促销信息
        /// </summary>
        [JsonProperty("rebatePromotion")]
        public RebatePromotion RebatePromotion { get; set; }
    }
}
