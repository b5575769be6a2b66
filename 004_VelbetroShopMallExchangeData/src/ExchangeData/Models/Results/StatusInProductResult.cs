/*
 * Sale-status summary of a product built on ProductStatusesInSaleTemplate. It holds a quantity and
 * min/max bounds for price, quantity, points gained, points cost and start-order quantity, plus
 * sale and trade numbers.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class StatusInProductResult : ProductStatusesInSaleTemplate
    {
        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }

        /// <summary>
        /// Each max/min pair is two separate fields, and nothing here checks that max is at least
        /// min. A price range such as 5 to 12 is only as consistent as the code that fills both
        /// fields.
        /// </summary>
        [JsonProperty(PropertyName = "max_price")]
        public decimal MaxPrice { get; set; }

        [JsonProperty(PropertyName = "min_price")]
        public decimal MinPrice { get; set; }

        [JsonProperty(PropertyName = "max_quantity")]
        public int MaxQuantity { get; set; }

        [JsonProperty(PropertyName = "min_quantity")]
        public int MinQuantity { get; set; }

        [JsonProperty(PropertyName = "max_get_points")]
        public int MaxGetPoints { get; set; }

        [JsonProperty(PropertyName = "min_get_points")]
        public int MinGetPoints { get; set; }

        [JsonProperty(PropertyName = "max_cost_points")]
        public int MaxCostPoints { get; set; }

        [JsonProperty(PropertyName = "min_cost_points")]
        public int MinCostPoints { get; set; }

        [JsonProperty(PropertyName = "max_start_order_quantity")]
        public int MaxStartOrderQuantity { get; set; }

        [JsonProperty(PropertyName = "min_start_order_quantity")]
        public int MinStartOrderQuantity { get; set; }

        [JsonProperty(PropertyName = "sale_num")]
        public int SaleNum { get; set; }

        [JsonProperty(PropertyName = "trade_num")]
        public int TradeNum { get; set; }
    }
}
