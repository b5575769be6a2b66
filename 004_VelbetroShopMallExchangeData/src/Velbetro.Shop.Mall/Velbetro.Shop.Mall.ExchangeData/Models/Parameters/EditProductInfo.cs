/*
 * Edit request that bundles a product, the target channel ids, the SKU specification mappings and
 * an operator. Trim only normalises the product and leaves the other members unchanged.
 */
using System.Collections.Generic;
using System.Web;
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 产品编辑参数
    /// </summary>
    [JsonObject]
    public class EditProductInfo : IStringTrimModel
    {
        /// <summary>
        /// 产品信息
        /// </summary>
        [JsonProperty("product")]
        public NewAgencyProductInfo Product { get; set; }

        /// <summary>
        /// 渠道Id列表
        /// </summary>
        [JsonProperty("channel_list")]
        public List<long> ChannelIdList { get; set; } = new List<long>();

        /// <summary>
        /// 规格名称信息
        /// </summary>
        [JsonProperty("sku_mappings")]
        public List<SpecificationMappingInfo> SkuMappings { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        [JsonProperty("operator")]
        public string Operator { get; set; }

        /// <summary>
        /// 文本属性Trim处理
        /// </summary>
        public void Trim()
        {
            // A request without a product skips normalisation instead of throwing.
            if (Product != null)
            {
                // The normalisation rules live in the product type's own Trim.
                Product.Trim();
            }
        }
    }
}
