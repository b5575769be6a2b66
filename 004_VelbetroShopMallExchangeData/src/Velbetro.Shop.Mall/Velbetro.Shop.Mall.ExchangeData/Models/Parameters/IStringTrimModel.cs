namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// A model whose text fields can be trimmed before use.
    /// </summary>
    public interface IStringTrimModel
    {
        /// <summary>
        /// Trims the model's text fields.
        /// </summary>
        void Trim();
    }
}
