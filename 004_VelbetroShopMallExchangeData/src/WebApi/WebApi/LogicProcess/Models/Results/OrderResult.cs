/*
 * Order result built on OrderTemplate but declared in the shared Results namespace. It adds
 * logistics records, outer detail ids, composite products, an image, and redirect and promotion
 * flags. All three lists start as empty lists, so callers can add items without a null check.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class OrderResult : OrderTemplate
    {
        /// <summary>
        /// 物流信息
        /// </summary>
        public List<TMSResult> TMSs { get; set; } = new List<TMSResult>();

        /// <summary>
        /// 第三方平台订单明细id集合
        /// </summary>
        public List<long> OuterOrderDetailsIds { get; set; } = new List<long>();

        /// <summary>
        /// Runs after the property initializers for TMSs and OuterOrderDetailsIds have already
        /// filled those lists.
        /// </summary>
        public OrderResult()
        {
            this.OrderCompositeProducts = new List<OrderCompositeProductResult>();
        }

        [JsonProperty(PropertyName = "order_composite_products")]
        public List<OrderCompositeProductResult> OrderCompositeProducts { get; set; }

        [JsonProperty(PropertyName = "image_url")]
        public string ImageUrl { get; set; }

        [JsonProperty(PropertyName = "can_redirect")]
        public bool CanRedirect { get; set; }

        /// <summary>
        /// 订单中有一或多个商品满足促销活动， 且至少满足一种促销活动
        /// </summary>
        public bool IsHasPromotion { get; set; }

        /// <summary>
        /// This flag, IsHasPromotion and MaxQuantity carry no JsonProperty, so by default they
        /// serialize under their C# names.
        /// </summary>
        public bool IsAfterDiscountTotalPrice { get; set; }

        public int MaxQuantity { get; set; }
    }
}
