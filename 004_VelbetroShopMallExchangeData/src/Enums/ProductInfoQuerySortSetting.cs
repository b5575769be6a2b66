namespace Velbetro.Shop.Mall.ExchangeData.Enums
{
    /// <summary>
    /// Sort setting of a product info query.
    /// </summary>
    public enum ProductInfoQuerySortSetting
    {
    }

    /// <summary>
    /// Extensions of <see cref="ProductInfoQuerySortSetting"/>.
    /// </summary>
    public static class ProductInfoQuerySortSettingExtensions
    {
        /// <summary>
        /// Gets the sort name that a query's Sort takes for this setting.
        /// </summary>
        public static string GetSortName(this ProductInfoQuerySortSetting setting)
        {
            return setting.ToString();
        }
    }
}
