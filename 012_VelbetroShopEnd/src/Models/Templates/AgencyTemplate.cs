using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// An agency (distributor).
    /// </summary>
    [JsonObject]
    public class AgencyTemplate
    {
    }
}
