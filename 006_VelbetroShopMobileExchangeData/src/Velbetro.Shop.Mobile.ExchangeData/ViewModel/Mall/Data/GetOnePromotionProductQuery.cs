/*
 * Adds a promotion id to the visitor identity fields inherited from VisitorUserInfo.
 */
namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    public class GetOnePromotionProductQuery : VisitorUserInfo
    {
        public long PromotionId { get; set; }
    }
}
