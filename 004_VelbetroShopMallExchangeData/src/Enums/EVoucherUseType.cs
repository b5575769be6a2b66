namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Which products a voucher applies to.
    /// </summary>
    public enum EVoucherUseType
    {
        /// <summary>
        /// All products (COMMON, a general voucher, is the same value).
        /// </summary>
        All = 1,
        COMMON = 1,
        /// <summary>
        /// Specific products.
        /// </summary>
        Specific = 2,
        /// <summary>
        /// Some products.
        /// </summary>
        Some = 3
    }
}
