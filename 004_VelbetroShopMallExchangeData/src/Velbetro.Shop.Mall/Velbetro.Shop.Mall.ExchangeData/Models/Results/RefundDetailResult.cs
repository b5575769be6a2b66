/*
 * Adds SKU and product name text to the refund detail template's fields; RefundResult holds a list
 * of these.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using Templates;
    using Newtonsoft.Json;

    [JsonObject(MemberSerialization.OptIn)]
    public class RefundDetailResult : RefundDetailTemplate
    {
        /// <summary>
        /// sku名称
        /// </summary>
        [JsonProperty("sku_name")]
        public string SkuName { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        [JsonProperty("product_name")]
        public string ProductName { get; set; }
    }
}
