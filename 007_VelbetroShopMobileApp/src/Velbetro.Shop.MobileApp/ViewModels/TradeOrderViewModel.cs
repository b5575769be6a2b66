using Velbetro.Shop.Mall.ExchangeData.Models.Results;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// A line of an order on the order's details (TradeDetailViewModel.Orders): the line as the server gives
    /// it, with what its templates show besides.
    /// </summary>
    public class TradeOrderViewModel : OrderResult
    {
        public bool HasOrderCompositeProducts => OrderCompositeProducts?.Count > 0;

        /// <summary>
        /// Gets whether the line is a gift of a promotion (free, under another line).
        /// </summary>
        public bool HasGift => FinalPrice == 0 && Pid != 0;

        public bool HasDiscount => FullcutDiscountPrice > 0 || RebateDiscountPrice > 0;

        public int TotalGotCredits => GotCredits * ProductCount;

        public int TotalCostCredits => UsedCredits * ProductCount;
    }
}
