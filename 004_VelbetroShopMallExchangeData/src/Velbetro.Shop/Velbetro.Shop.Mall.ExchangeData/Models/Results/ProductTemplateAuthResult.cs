using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    /// <summary>
    /// 商品模板授权返回类
    /// </summary>
    public class ProductTemplateAuthResult
    {
        /// <summary>
        /// 编号
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 商品模板编号
        /// </summary>
        [JsonProperty("product_template_id")]
        public long ProductTemplateId { get; set; }

        /// <summary>
        /// 是否授权(值)为1
        /// </summary>
        [JsonProperty("is_accessed")]
        public bool IsAccessed { get; set; }
    }
}
