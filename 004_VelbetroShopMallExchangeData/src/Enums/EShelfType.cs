namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Shelf type.
    /// </summary>
    public enum EShelfType
    {
        /// <summary>
        /// The home page shelf (the default of a shelf query).
        /// </summary>
        HomePage = 1
    }
}
