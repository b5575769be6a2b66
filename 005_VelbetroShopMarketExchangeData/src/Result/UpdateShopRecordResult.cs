/*
 * Update shop record template plus shop and staff display names. Without JsonProperty attributes,
 * both serialize under their C# names.
 */
using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    public class UpdateShopRecordResult : UpdateShopRecordTemplate
    {
        /// <summary>
        /// 门店名称
        /// </summary>
        public string Shop { get; set; }

        /// <summary>
        /// 员工姓名
        /// </summary>
        public string Staff { get; set; }
    }
}
