namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Promotion type (PromotionDescribeInfoResult.PromotionType).
    /// </summary>
    public enum EPromotionType
    {
        /// <summary>
        /// A discount from a quantity or an amount.
        /// </summary>
        Discount = 1,
        /// <summary>
        /// Gifts with the purchase.
        /// </summary>
        Gifts = 2,
        /// <summary>
        /// Money off from an amount.
        /// </summary>
        Rebate = 3
    }
}
