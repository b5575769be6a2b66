using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// A company.
    /// </summary>
    [JsonObject]
    public class CompanyTemplate
    {
    }
}
