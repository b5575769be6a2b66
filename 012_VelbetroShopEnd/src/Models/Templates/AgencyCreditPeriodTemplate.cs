using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// An agency's credit period.
    /// </summary>
    [JsonObject]
    public class AgencyCreditPeriodTemplate
    {
    }
}
