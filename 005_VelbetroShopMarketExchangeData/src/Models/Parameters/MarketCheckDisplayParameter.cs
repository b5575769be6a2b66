/*
 * Check display model built on the template with an added data_status field typed as EDataStatus.
 * The empty constructor leaves that field at the enum's default value.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Base.Enums;
using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class MarketCheckDisplayParameter : MarketCheckDisplayTemplate
    {
        [JsonProperty("data_status")]
        public EDataStatus DataStatus { get; set; }

        public MarketCheckDisplayParameter()
        {

        }
    }
}
