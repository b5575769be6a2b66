/*
 * Property-value parameter whose Trim cleans only the inherited Name.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 产品属性值信息参数
    /// </summary>
    [JsonObject]
    public class ProductPropertyValueInfo : ProductPropertyValueTemplate, IStringTrimModel
    {
        /// <summary>
        /// 文本属性Trim处理
        /// </summary>
        public void Trim()
        {
            // Blank names stay untouched. Other names are trimmed but, unlike brand names, not
            // HTML-encoded.
            if (!string.IsNullOrWhiteSpace(Name)) Name = Name.Trim();
        }
    }
}
