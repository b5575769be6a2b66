using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// A relation between agencies.
    /// </summary>
    [JsonObject]
    public class AgencyRelationTemplate
    {
    }
}
