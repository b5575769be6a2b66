/*
 * Adds a SKU id to the inherited visitor identity fields.
 */
namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    public class GetSkuPromotionQuery : VisitorUserInfo
    {
        public long SkuId { get; set; }
    }
}
