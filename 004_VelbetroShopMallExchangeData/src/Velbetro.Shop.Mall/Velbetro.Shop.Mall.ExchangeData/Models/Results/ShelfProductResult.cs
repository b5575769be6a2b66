/*
 * Adds the shelf, product and group names as text to a shelf product template record, next to the
 * template's own fields.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using Templates;
    using Newtonsoft.Json;

    /// <summary>
    /// Only members marked with JsonProperty are serialised, under their snake_case keys.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ShelfProductResult:ShelfProductTemplate
    {
        /// <summary>
        /// 货架名称
        /// </summary>
        [JsonProperty("shelf_name")]
        public string ShelfName { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        [JsonProperty("product_name")]
        public string ProductName { get; set; }
        /// <summary>
        /// 商品组名称
        /// </summary>
        [JsonProperty("group_name")]
        public string GroupName { get; set; }
    }
}
