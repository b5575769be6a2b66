namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Return status of an order.
    /// </summary>
    public enum EOrderReturnStatus
    {
        /// <summary>
        /// Nothing returned.
        /// </summary>
        NoReturn = 0,
        /// <summary>
        /// Fully returned.
        /// </summary>
        FullReturn = 1,
        /// <summary>
        /// Partly returned.
        /// </summary>
        PartialReturn = 2
    }
}
