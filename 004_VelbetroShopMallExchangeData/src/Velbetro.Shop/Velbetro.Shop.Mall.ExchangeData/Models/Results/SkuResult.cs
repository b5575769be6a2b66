/*
 * Extends the SKU base template with its product and SKU template ids, own code, stock and warning
 * quantity, purchase price, sales counters and a disabled flag.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class SkuResult : SkuBaseTemplate
    {
        /// <summary>
        /// The JSON key is produc_id, so clients must use that exact key for the product id.
        /// </summary>
        [JsonProperty("produc_id")]
        public long ProductId { get; set; }
        [JsonProperty("sku_template_id")]
        public long SkuTemplateId { get; set; }


        [JsonProperty("own_code")]
        public string OwnCode { get; set; }

        [JsonProperty("quantity")]
        public int Quantity { get; set; }

        [JsonProperty("warning_quantity")]
        public int WarningQuantity { get; set; }

        [JsonProperty("purchase_price")]
        public decimal PurchasePrice { get; set; }

        [JsonProperty("trades_num")]
        public int TradesNum { get; set; }
        [JsonProperty("sales_num")]
        public int SalesNum { get; set; }

        [JsonProperty("disabled")]
        public bool Disabled { get; set; }
    }
}
