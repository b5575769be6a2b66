namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// What an accumulation rule gives.
    /// </summary>
    public enum EAccumulationGiftType
    {
        /// <summary>
        /// Specified products.
        /// </summary>
        SpecifyProduct = 1,
        /// <summary>
        /// A voucher.
        /// </summary>
        GiftVoucher = 2
    }
}
