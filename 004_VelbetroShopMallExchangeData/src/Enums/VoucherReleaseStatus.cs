namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Status of a voucher release.
    /// </summary>
    public enum VoucherReleaseStatus
    {
    }
}
