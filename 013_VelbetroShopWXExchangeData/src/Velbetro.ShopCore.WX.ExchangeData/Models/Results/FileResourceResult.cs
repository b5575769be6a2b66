/*
 * Adds the JSON key group_name to the inherited file resource fields. GroupName stays null when
 * the payload lacks that key.
 */
using Newtonsoft.Json;
using Velbetro.Shop.WX.ExchangeData.Models.Templates;

namespace Velbetro.Shop.WX.ExchangeData.Models.Results
{
    [JsonObject]
    public class FileResourceResult:FileResourceTemplate
    {
        [JsonProperty("group_name")]
        public string GroupName { get; set; }
    }
}
