namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Status of a Xendit virtual-account disbursement.
    /// </summary>
    public enum EXenditDisbursementStatus
    {
    }
}
