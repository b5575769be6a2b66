namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Product status.
    /// </summary>
    public enum ProductStatus
    {
        /// <summary>
        /// Sales halted.
        /// </summary>
        Discontinue = 1
    }
}
