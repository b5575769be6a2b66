namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Payment status of a pay order.
    /// </summary>
    public enum PayStatus
    {
    }
}
