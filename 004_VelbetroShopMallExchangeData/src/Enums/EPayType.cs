namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Payment method of a pay order.
    /// </summary>
    public enum EPayType
    {
    }
}
