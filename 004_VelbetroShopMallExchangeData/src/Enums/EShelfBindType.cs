namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// How products are bound to a shelf.
    /// </summary>
    public enum EShelfBindType
    {
    }
}
