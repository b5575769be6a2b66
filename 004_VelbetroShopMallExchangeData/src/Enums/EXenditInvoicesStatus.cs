namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Status of a Xendit virtual-account invoice.
    /// </summary>
    public enum EXenditInvoicesStatus
    {
    }
}
