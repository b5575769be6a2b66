namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Refund status.
    /// </summary>
    public enum ERefundStatus
    {
        /// <summary>
        /// Refund applied for.
        /// </summary>
        Applying = 0,
        /// <summary>
        /// Refunded.
        /// </summary>
        Refunded = 1,
        /// <summary>
        /// Application refused.
        /// </summary>
        Refused = 2,
        /// <summary>
        /// Application withdrawn.
        /// </summary>
        Withdrawn = 3
    }
}
