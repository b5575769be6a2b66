namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Product check status.
    /// </summary>
    public enum EProductCheckStatus
    {
    }
}
