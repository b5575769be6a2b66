namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// The customer's payment method.
    /// </summary>
    public enum ECustomerPaymentMethod
    {
        /// <summary>
        /// SFC pay.
        /// </summary>
        SFC_PAY = 1
    }
}
