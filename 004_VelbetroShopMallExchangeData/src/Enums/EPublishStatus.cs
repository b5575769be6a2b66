namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Publish status of a shelf.
    /// </summary>
    public enum EPublishStatus
    {
        /// <summary>
        /// Not published yet.
        /// </summary>
        Unpublished = 1
    }
}
