namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Group type: a system group or one the organisation created.
    /// </summary>
    public enum EGroupType
    {
        /// <summary>
        /// A group the organisation created.
        /// </summary>
        CreatedGroup = 1
    }
}
