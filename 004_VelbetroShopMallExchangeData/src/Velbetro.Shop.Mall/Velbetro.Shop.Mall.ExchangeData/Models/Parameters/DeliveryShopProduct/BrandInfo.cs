/*
 * Brand parameter whose Trim normalises the inherited Name before it is used.
 */
using Newtonsoft.Json;
using System.Web;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;
namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 品牌信息
    /// </summary>
    [JsonObject]
    public class BrandInfo : BrandTemplate, IStringTrimModel
    {
        /// <summary>
        /// 文本属性Trim处理
        /// </summary>
        public void Trim()
        {
            // Blank names stay untouched. Other names are trimmed and then HTML-encoded, so " A&B
            // " becomes "A&amp;B".
            if (!string.IsNullOrWhiteSpace(Name)) Name = HttpUtility.HtmlEncode(Name.Trim());
        }
    }
}
