using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// An agency's disbursement settings.
    /// </summary>
    [JsonObject]
    public class AgencyDisbursementManagementTemplate
    {
    }
}
