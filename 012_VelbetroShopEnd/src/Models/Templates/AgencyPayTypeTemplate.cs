using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// A pay type an agency accepts.
    /// </summary>
    [JsonObject]
    public class AgencyPayTypeTemplate
    {
    }
}
