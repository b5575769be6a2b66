/*
 * Gathers a product template's categories, base info, SKU templates, properties and images into
 * one response, reusing several product result types.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    [JsonObject]
    public class ProductTemplateInfoResult
    {
        /// <summary>
        /// 商品分类
        /// </summary>
        [JsonProperty("categories")]
        public List<ProductCategoryResult> Categories { get; set; }

        /// <summary>
        ///商品基本信息
        /// </summary>
        [JsonProperty("base_info")]
        public ProductTemplateResult BaseInfo { get; set; }

        /// <summary>
        /// SKU信息
        /// </summary>
        [JsonProperty("skus")]
        public List<SkuTemplateInfoResult> Skus { get; set; }

        /// <summary>
        /// 商品属性
        /// </summary>
        [JsonProperty("properties")]
        public List<PropertiesInProductResult> Properties { get; set; }


        /// <summary>
        /// 商品图片
        /// </summary>
        [JsonProperty("imgs")]
        public List<ImgsInProductResult> Imgs { get; set; }

        /// <summary>
        /// JsonIgnore keeps IsAuthed out of JSON in both directions, so it is false after
        /// deserialization and must be set in code.
        /// </summary>
        [JsonIgnore]
        public bool IsAuthed { get; set; }
    }
}
