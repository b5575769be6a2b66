namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// The Xendit channel whose additional fee a payment bears (the app uses -1 for none chosen).
    /// </summary>
    public enum EAdditionalFeeChannel
    {
        /// <summary>
        /// Virtual account fee.
        /// </summary>
        VIRTUAL_ACCOUNT_FEE = 1,
        /// <summary>
        /// Retail outlet fee.
        /// </summary>
        RETAIL_OUTLET_FEE = 2,
        /// <summary>
        /// E-wallet fee.
        /// </summary>
        WALLET_FEE = 3,
        /// <summary>
        /// ShopeePay e-wallet fee.
        /// </summary>
        EWALLET_SHOPEEPAY_FEE = 4,
        /// <summary>
        /// QR code fee.
        /// </summary>
        QR_CODES_FEE = 5
    }
}
