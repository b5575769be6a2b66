using Newtonsoft.Json;
using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    /// <summary>
    /// 日铺货率统计模型
    /// </summary>
    [JsonObject]
    public class DailyShelfOccupancyResult : DailyShelfOccupancyTemplate
    {
        /// <summary>
        /// 客户名称
        /// </summary>
        [JsonProperty("shop_name")]
        public string ShopName { get; set; }
        /// <summary>
        /// 品类名称
        /// </summary>
        [JsonProperty("classify_name")]
        public string ClassifyName { get; set; }
        /// <summary>
        /// 品种名称
        ///</summary>
        [JsonProperty("variety_name")]
        public string VarietyName { get; set; }
    }
}
