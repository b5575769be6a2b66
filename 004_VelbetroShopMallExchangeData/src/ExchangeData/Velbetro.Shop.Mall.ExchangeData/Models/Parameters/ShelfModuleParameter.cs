using Newtonsoft.Json;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 货架模块通用参数
    /// </summary>
    public class ShelfModuleParameter : ShelfModuleTemplate
    {
        /// <summary>
        /// 操作人员
        /// </summary>
        [JsonProperty("operator")]
        public string Operator { get; set; }
        
    }
}
