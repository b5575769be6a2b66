/*
 * Request body that sets a cart entry to a new quantity, read from the count and carId JSON keys.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Queries
{
    [JsonObject]
    public class ChangeCartCountQuery
    {
        /// <summary>
        /// 修改后数量
        /// </summary>
        [JsonProperty("count")]
        public int Count { get; set; }

        /// <summary>
        /// 购物车Id
        /// </summary>
        [JsonProperty("carId")]
        public long CarId { get; set; }
    }
}
