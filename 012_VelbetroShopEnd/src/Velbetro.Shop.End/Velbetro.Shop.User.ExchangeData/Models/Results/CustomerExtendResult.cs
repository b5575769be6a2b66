/*
 * Customer extension data with image URLs added for JSON output.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 顾客扩展信息返回数据
    /// </summary>
    [JsonObject]
    public class CustomerExtendResult : CustomerExtendTemplate
    {
        /// <summary>
        /// Keyed by long; Newtonsoft writes each key as a JSON property name, so key 12 becomes the
        /// name "12".
        /// </summary>
        public Dictionary<long, string> ImgUrls { get; set; }
    }
}
