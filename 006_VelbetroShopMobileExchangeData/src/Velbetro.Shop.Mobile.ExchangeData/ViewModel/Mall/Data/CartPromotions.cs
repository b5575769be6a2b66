/*
 * The promotion result for a whole cart: original and final totals, per-product promotions, one
 * order-level promotion and the combined gift list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    [JsonObject]
    public class CartPromotions
    {
        [JsonProperty("originalTotalPrice")]
        public decimal OriginalTotalPrice { get; set; }

        [JsonProperty("finalTotalPrice")]
        public decimal FinalTotalPrice { get; set; }

        /// <summary>
        /// Starts empty, as AllGifts does, whereas OrderPromotion stays null when the JSON omits
        /// it.
        /// </summary>
        [JsonProperty("productPromotions")]
        public List<ProductPromotion> ProductPromotions { get; set; } =new List<ProductPromotion>();

        [JsonProperty("orderPromotion")]
        public OrderPromotion OrderPromotion { get; set; }

        [JsonProperty("allGifts")]
        public List<PromotionGift> AllGifts { get; set; } = new List<PromotionGift>();
    }
}
