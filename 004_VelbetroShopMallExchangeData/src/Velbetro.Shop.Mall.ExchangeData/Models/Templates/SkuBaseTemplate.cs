/*
 * Base SKU record that SkuTemplate inherits from. It holds identity, code and barcode, weight,
 * prices, image, ordering and a deletion flag, each bound to a snake_case JSON key. Prices use
 * decimal for exact money values, while weight and the logistics coefficient use double.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    using Newtonsoft.Json;

    [JsonObject()]
    public class SkuBaseTemplate
    {
        /// <summary>
        /// SKU编号
        /// </summary>
        [JsonProperty("id")]
        public long Id { set; get; }
        /// <summary>
        /// Name, Code and Barcode are strings and stay null when the JSON omits them.
        /// </summary>
        [JsonProperty("name")]
        public string Name { set; get; }
        [JsonProperty("code")]
        public string Code { set; get; }
        [JsonProperty("barcode")]
        public string Barcode { set; get; }
        /// <summary>
        /// 重量(Kg)
        /// </summary>
        [JsonProperty("weight")]
        public double Weight { set; get; }
        /// <summary>
        /// 市场价
        /// </summary>
        [JsonProperty("market_price")]
        public decimal MarketPrice { set; get; }
        /// <summary>
        /// 零售价
        /// </summary>	
        [JsonProperty("retail_price")]
        public decimal RetailPrice { set; get; }
        /// <summary>
        /// The image is kept both as an id and as a URL, and nothing here keeps the two in step.
        /// </summary>
        [JsonProperty("img_id")]
        public long ImgId { set; get; }
        [JsonProperty("img_url")]
        public string ImgUrl { set; get; }
        [JsonProperty("logistics_coeffi")]
        public double LogisticsCoeffi { set; get; }
        /// <summary>
        /// IsExistSpecification and IsDel default to false when their keys are absent, so a record
        /// with IsDel true still deserializes and readers must check it.
        /// </summary>
        [JsonProperty("is_exist_specification")]
        public bool IsExistSpecification { set; get; }
        /// <summary>
        /// 排序
        /// </summary>
        [JsonProperty("order_num")]
        public int OrderNum { set; get; }
        [JsonProperty("is_del")]
        public bool IsDel { set; get; }
    }
}
