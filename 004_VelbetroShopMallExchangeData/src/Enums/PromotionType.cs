namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// The promotion list of a system group (ProductInfoQuery.PromotionType).
    /// </summary>
    public enum PromotionType
    {
        /// <summary>
        /// The products on promotion.
        /// </summary>
        Promotions = 1,
        /// <summary>
        /// The everyday-needs list.
        /// </summary>
        Livelihood = 2,
        /// <summary>
        /// The bargains.
        /// </summary>
        BargainingPromotions = 3
    }
}
