/*
 * Wraps the one SKU id whose promotion is requested.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class GetSkuPromotionQuery
    {
        public long SkuId { get; set; }
    }
}
