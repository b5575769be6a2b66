/*
 * Adds nothing to FootMarkTemplate; [JsonObject] marks it for Newtonsoft.Json object
 * serialization.
 */
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class FootMarkInfo:FootMarkTemplate
    {
    }
}
