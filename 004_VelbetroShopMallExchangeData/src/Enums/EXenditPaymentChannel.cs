namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Xendit payment channel of a trade (the app uses -1 for none chosen).
    /// </summary>
    public enum EXenditPaymentChannel
    {
        /// <summary>
        /// Virtual account.
        /// </summary>
        VIRTUAL_ACCOUNT = 0,
        /// <summary>
        /// Retail outlet.
        /// </summary>
        RETAIL_OUTLET = 1,
        /// <summary>
        /// E-wallet.
        /// </summary>
        WALLET = 2,
        /// <summary>
        /// QR code.
        /// </summary>
        QR_CODE = 3
    }
}
