namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Whether an accumulation gift has been claimed.
    /// </summary>
    public enum EAccumulationGiftStatus
    {
    }
}
