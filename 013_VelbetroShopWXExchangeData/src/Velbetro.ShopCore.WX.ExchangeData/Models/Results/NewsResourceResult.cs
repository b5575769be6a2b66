/*
 * Adds group_name and file_url to the inherited news resource fields. In C# the URL is read
 * through FileUlr, while JSON uses file_url, so renaming the property leaves the wire format
 * unchanged.
 */
using Newtonsoft.Json;
using Velbetro.Shop.WX.ExchangeData.Enums;
using Velbetro.Shop.WX.ExchangeData.Models.Templates;

namespace Velbetro.Shop.WX.ExchangeData.Models.Results
{
    [JsonObject]
    public class NewsResourceResult : NewsResourceTemplate
    {
        /// <summary>
        /// 图片资源组名
        /// </summary>
        [JsonProperty("group_name")]
        public string GroupName { get; set; }

        /// <summary>
        /// 文件访问URL
        /// </summary>
        [JsonProperty("file_url")]
        public string FileUlr {
            get;
            set;
        }
    }
}
