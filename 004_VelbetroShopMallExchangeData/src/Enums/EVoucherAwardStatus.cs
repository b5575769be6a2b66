namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Status of a voucher a customer received.
    /// </summary>
    public enum EVoucherAwardStatus
    {
        /// <summary>
        /// Not used yet (callers spell it UnUsed and Unused).
        /// </summary>
        UnUsed = 1,
        Unused = 1,
        /// <summary>
        /// Used.
        /// </summary>
        Used = 2,
        /// <summary>
        /// Expired.
        /// </summary>
        Expired = 3,
        /// <summary>
        /// Invalid.
        /// </summary>
        Invalid = 4,
        /// <summary>
        /// All vouchers of the release have been received.
        /// </summary>
        ReceiveFinished = 5
    }
}
