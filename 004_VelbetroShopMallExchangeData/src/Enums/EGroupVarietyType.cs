namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Whether a product list is a group or a variety.
    /// </summary>
    public enum EGroupVarietyType
    {
        /// <summary>
        /// A product group (callers also name it 分组, and Selling for a voucher's group).
        /// </summary>
        Group = 1,
        分组 = 1,
        Selling = 1,
        /// <summary>
        /// A variety (变体).
        /// </summary>
        变体 = 2
    }
}
