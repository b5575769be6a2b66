namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Whether an accumulation activity is enabled.
    /// </summary>
    public enum EAccumulationStatus
    {
    }
}
