namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Xendit channel whose additional fee applies (the app sends 0 for none).
    /// </summary>
    public enum EXenditPaymentChannelToConfigure
    {
        /// <summary>
        /// Virtual account fee.
        /// </summary>
        VIRTUAL_ACCOUNT = 1,
        /// <summary>
        /// Retail outlet fee.
        /// </summary>
        RETAIL_OUTLET = 2,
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
        QR_CODES = 5
    }
}
