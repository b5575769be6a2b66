/*
 * SKU record that adds a product template id, a SKU template id and one boolean flag to
 * SkuBaseTemplate.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    using Newtonsoft.Json;

    [JsonObject()]
    public class SkuTemplate: SkuBaseTemplate
    {
        [JsonProperty("product_template_id")]
        public long ProductTemplateId { set; get; }
        [JsonProperty("sku_template_id")]
        public long SkuTemplateId { set; get; }
        [JsonProperty("is_yihaikerry")]
        public bool IsYihaikerry { set; get; }
    }
}
