namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Accumulation activity type.
    /// </summary>
    public enum EAccumulationType
    {
        /// <summary>
        /// Accumulate by stocking products.
        /// </summary>
        AccumulationStockingProduct = 1
    }
}
