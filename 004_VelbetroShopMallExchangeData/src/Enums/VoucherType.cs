namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Face value type of a voucher release.
    /// </summary>
    public enum VoucherType
    {
        /// <summary>
        /// A mall voucher.
        /// </summary>
        Mall = 1
    }
}
