/*
 * Describes one item inside a package product: the record id, the product and SKU it refers to
 * with their names, own code and barcode, and a quantity.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class ProductInPackageResult
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// ExtProductId and ProductId are kept as two separate ids; this type does not relate them.
        /// </summary>
        [JsonProperty("ext_product_id")]
        public long ExtProductId { get; set; }

        [JsonProperty("product_id")]
        public long ProductId { get; set; }

        [JsonProperty("product_name")]
        public string ProductName { get; set; }

        [JsonProperty("own_code")]
        public string OwnCode { get; set; }

        [JsonProperty("sku_id")]
        public long SkuId { get; set; }

        [JsonProperty("sku_name")]
        public string SkuName { get; set; }

        [JsonProperty("barcode")]
        public string Barcode { get; set; }

        [JsonProperty("quantity")]
        public int Quantity { get; set; }
    }
}
