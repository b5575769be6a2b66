namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Category product pricing status.
    /// </summary>
    public enum EPricingsStatus
    {
    }
}
