using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// A company staff member.
    /// </summary>
    [JsonObject]
    public class CompanyStaffTemplate
    {
    }
}
