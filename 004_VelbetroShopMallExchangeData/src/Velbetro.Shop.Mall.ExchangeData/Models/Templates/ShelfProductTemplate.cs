/*
 * A JSON-mapped link placing one product into a group on a shelf, given as three ids plus its own
 * key.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    /// <summary>
    /// Every id is a non-nullable long, so an absent field reads as 0, not as null.
    /// </summary>
    [JsonObject]
    public class ShelfProductTemplate
    {
        /// <summary>
        /// 主键
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 货架ID
        /// </summary>
        [JsonProperty("shelf_id")]
        public long ShelfId { get; set; }

        /// <summary>
        /// 分组ID
        /// </summary>
        [JsonProperty("group_id")]
        public long GroupId { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        [JsonProperty("product_id")]
        public long ProductId { get; set; }
    }
}
