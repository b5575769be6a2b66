/*
 * Binds a mission-to-staff link as JSON input. It adds nothing to MarketMissionPermissionTemplate
 * except a public parameterless constructor.
 */
using Velbetro.Shop.Market.ExchangeData.Models.Templates;
using Newtonsoft.Json;
using ValleLia;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 任务人员关联
    /// </summary>
    [JsonObject]
    public class MarketMissionPermissionParameter : MarketMissionPermissionTemplate
    {
        public MarketMissionPermissionParameter()
        {
        }
    }
}
