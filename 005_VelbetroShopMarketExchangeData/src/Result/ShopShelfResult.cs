/*
 * Shelf template plus an img_tuples list whose entries each hold a long and two strings. The list
 * is null until set.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Market.ExchangeData.Enums;
using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    [JsonObject]
    public class ShopShelfResult : ShopShelfTemplate
    {
        /// <summary>
        /// 图片列表
        /// </summary>
        [JsonProperty("img_tuples")]
        public System.Collections.Generic.List<System.Tuple<long, string, string>> ImgTuples { get; set; }

    }
}
