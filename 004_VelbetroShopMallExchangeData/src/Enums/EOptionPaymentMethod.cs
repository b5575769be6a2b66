namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// The way of payment the agency allows the customer.
    /// </summary>
    public enum EOptionPaymentMethod
    {
        /// <summary>
        /// None allowed.
        /// </summary>
        IsDefault = 0,
        /// <summary>
        /// Cash on delivery.
        /// </summary>
        IsCOD = 1,
        /// <summary>
        /// Terms of payment (a credit period).
        /// </summary>
        IsTOP = 2,
        /// <summary>
        /// Bank transfer.
        /// </summary>
        IsBankTransfer = 3,
        /// <summary>
        /// Online, by Xendit.
        /// </summary>
        IsOnline = 4
    }
}
