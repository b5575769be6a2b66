namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Shelf data type.
    /// </summary>
    public enum EShelfDataType
    {
    }
}
