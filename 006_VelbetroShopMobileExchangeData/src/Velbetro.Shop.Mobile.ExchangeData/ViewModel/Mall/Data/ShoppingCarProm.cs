using Velbetro.Shop.Mall.ExchangeData.Models.Results;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    /// <summary>
    /// The promotions the checked cart lines match: per SKU and for the order, with the totals before and after.
    /// </summary>
    public class ShoppingCarProm : MatchedPromotionInfoResult
    {
    }
}
