using Newtonsoft.Json;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 促销信息
    /// </summary> 
    [JsonObject]
    public class PromotionInfo : PromotionInfoTemplate
    {
        /// <summary>
        /// 促销详情
        /// </summary>     
        [JsonProperty("detail")]
        public PromotionDetailInfo Detail { get; set; }
    }
}
