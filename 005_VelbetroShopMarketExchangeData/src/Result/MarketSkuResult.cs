/*
 * SKU read model tied to a product by ProductId, with each field under a snake_case key. It holds
 * codes, a quantity, a weight, three prices, an image, sales counters, flags and a sort number.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    [JsonObject]
    public class MarketSkuResult
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("product_id")]
        public long ProductId { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("own_code")]
        public string OwnCode { get; set; }

        [JsonProperty("barcode")]
        public string Barcode { get; set; }

        [JsonProperty("quantity")]
        public int Quantity { get; set; }

        /// <summary>
        /// Weight and LogisticsCoeffi are double while the three prices are decimal. Prices keep
        /// exact decimal digits, but these two may round; for example, 0.1 + 0.2 as double gives
        /// 0.30000000000000004.
        /// </summary>
        [JsonProperty("weight")]
        public double Weight { get; set; }

        [JsonProperty("market_price")]
        public decimal MarketPrice { get; set; }

        [JsonProperty("retail_price")]
        public decimal RetailPrice { get; set; }

        [JsonProperty("purchase_price")]
        public decimal PurchasePrice { get; set; }

        [JsonProperty("logistics_coeffi")]
        public double LogisticsCoeffi { get; set; }

        [JsonProperty("img_id")]
        public long ImgId { get; set; }

        [JsonProperty("img_url")]
        public string ImgUrl { get; set; }

        [JsonProperty("is_exist_specification")]
        public bool IsExistSpecification { get; set; }

        [JsonProperty("trades_num")]
        public int TradesNum { get; set; }

        [JsonProperty("sales_num")]
        public int SalesNum { get; set; }

        /// <summary>
        /// Disabled and IsDel are separate flags, so a SKU can be disabled without being deleted
        /// and the reverse.
        /// </summary>
        [JsonProperty("disabled")]
        public bool Disabled { get; set; }

        [JsonProperty("is_del")]
        public bool IsDel { get; set; }

        /// <summary>
        /// OrderNum is a plain int sort key, and nothing here prevents two SKUs from sharing a
        /// value.
        /// </summary>
        [JsonProperty("order_num")]
        public int OrderNum { get; set; }
    }
}
