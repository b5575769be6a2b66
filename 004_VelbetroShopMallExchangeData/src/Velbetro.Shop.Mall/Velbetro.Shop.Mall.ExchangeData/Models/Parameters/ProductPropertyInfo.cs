/*
 * Carries a product property and its value list for JSON create or edit requests. Trim strips
 * surrounding whitespace in place from the property name and from each value's external id and
 * name, and does no HTML encoding.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 产品属性信息参数
    /// </summary>
    [JsonObject]
    public class ProductPropertyInfo : ProductPropertyTemplate, IStringTrimModel
    {
        /// <summary>
        /// 值列表
        /// </summary>
        [JsonProperty("values")]
        public List<ProductPropertyValueInfo> Values { get; set; }

        /// <summary>
        /// 文本属性Trim处理
        /// </summary>
        public void Trim()
        {
            if (!string.IsNullOrWhiteSpace(Name)) Name = Name.Trim();

            // With no value list, only the name is trimmed.
            if (Values == null) return;

            foreach (var z in Values)
            {
                if (!string.IsNullOrWhiteSpace(z.ExtId)) z.ExtId = z.ExtId.Trim();
                if (!string.IsNullOrWhiteSpace(z.Name)) z.Name = z.Name.Trim();
            }
        }
    }
}
