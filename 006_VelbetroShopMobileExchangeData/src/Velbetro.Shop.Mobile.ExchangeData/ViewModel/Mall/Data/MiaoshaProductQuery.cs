/*
 * Extends PageSort with promotion, delivery shop and SKU filters, and holds the visitor as a
 * nested object rather than as a base class.
 */
using ValleLia;
using System.Collections.Generic;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    public class MiaoshaProductQuery : PageSort
    {
        public long PromotionId{ get; set; } 

        public long DeliveryShopId { get; set; }

        public List<long> SkuIds { get; set; }

        public VisitorUserInfo Visitor { get; set; }
    }
}
