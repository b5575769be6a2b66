/*
 * Paged search for Miaosha product lines within one promotion and delivery shop, narrowed by a
 * list of SKU ids.
 */
using System.Collections.Generic;
using ValleLia;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class MiaoshaProductQueryModel : PageSort
    {
        public long PromotionId { get; set; }

        public long DeliveryShopId { get; set; }

        public List<long> SkuIds { get; set; }
    }
}
