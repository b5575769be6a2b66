namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// How a product check is answered (clause, custom).
    /// </summary>
    public enum EProductCheckReplyType
    {
    }
}
