/*
 * Holds one product's promotion entry, identified by product, SKU and group IDs, with a quantity,
 * code and barcode, read and written as snake_case JSON through Newtonsoft.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using Newtonsoft.Json;

    /// <summary>
    /// OptIn means only members marked with JsonProperty are serialised, so a property added later
    /// without the attribute is ignored both ways.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ProductPromotionInfoResult
    {
        [JsonProperty("product_id")]
        public long ProductId { get; set; }
        [JsonProperty("product_name")]
        public string ProductName { get; set; }
        [JsonProperty("main_img_id")]
        public long MainImgId { get; set; }
        [JsonProperty("sku_id")]
        public long SkuId { get; set; }
        [JsonProperty("sku_name")]
        public string SkuName { get; set; }
        [JsonProperty("sku_img_id")]
        public long SkuImgId { get; set; }
        [JsonProperty("group_id")]
        public long GroupId { get; set; }
        [JsonProperty("group_name")]
        public string GroupName { get; set; }
        /// <summary>
        /// Quantity is an int here, while PromotionItemDescribeInfoResult keeps its quantity as a
        /// decimal.
        /// </summary>
        [JsonProperty("quantity")]
        public int Quantity { get; set; }
        [JsonProperty("code")]
        public string Code { get; set; }
        [JsonProperty("barcode")]
        public string Barcode { get; set; }
    }
}
