using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// An agency's extended information.
    /// </summary>
    [JsonObject]
    public class AgencyExtendTemplate
    {
    }
}
