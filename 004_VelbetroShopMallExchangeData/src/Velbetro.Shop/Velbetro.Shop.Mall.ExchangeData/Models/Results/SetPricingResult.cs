/*
 * Reports quantity figures: the SPU total and starting quantities, plus the largest and smallest
 * quantities a SKU can be bought in.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    /// <summary>
    /// Some JSON keys differ from the property names; for example, MaxSkuCurrnetQuantity is read
    /// and written as max_sku_current_quantity.
    /// </summary>
    [JsonObject]
    public class SetPricingResult
    {
        /// <summary>
        /// SPU库存总量
        /// </summary>
        [JsonProperty("product_total_quantity")]
        public int ProductTotalQuantity { get; set; }


        /// <summary>
        /// SPU起售数量
        /// </summary>
        [JsonProperty("product_currnet_quantity")]
        public int ProductCurrnetQuantity { get; set; }

        /// <summary>
        /// SKU可购买的最大数量
        /// </summary>
        [JsonProperty("max_sku_current_quantity")]
        public int MaxSkuCurrnetQuantity { get; set; }

        /// <summary>
        /// SKU可购买的最小数量
        /// </summary>
        [JsonProperty("min_sku_current_quantity")]
        public int MinSkuCurrnetQuantity { get; set; }
    }
}
