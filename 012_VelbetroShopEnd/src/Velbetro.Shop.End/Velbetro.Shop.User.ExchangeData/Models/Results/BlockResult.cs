/*
 * Block record returned as JSON: BlockTemplate plus the name of its owning agency under
 * agency_name.
 */
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    [JsonObject]
    public class BlockResult : BlockTemplate
    {
        /// <summary>
        /// 所属代理商
        /// </summary>
        [JsonProperty("agency_name")]
        public string AgencyName { get; set; }
    }
}
