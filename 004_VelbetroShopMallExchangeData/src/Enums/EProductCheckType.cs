namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Product check type (shelving on/off, audit).
    /// </summary>
    public enum EProductCheckType
    {
    }
}
