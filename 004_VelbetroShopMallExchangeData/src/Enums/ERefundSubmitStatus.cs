namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Submit status of a refund's data.
    /// </summary>
    public enum ERefundSubmitStatus
    {
    }
}
