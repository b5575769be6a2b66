namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Refund type.
    /// </summary>
    public enum ERefundType
    {
        /// <summary>
        /// Refund only.
        /// </summary>
        Refund = 1,
        /// <summary>
        /// Return the goods and refund.
        /// </summary>
        ReturnAndRefund = 2
    }
}
