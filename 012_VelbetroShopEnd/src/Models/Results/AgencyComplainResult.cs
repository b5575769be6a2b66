using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 代理投诉
    /// </summary>
    public class AgencyComplainResult : AgencyComplainTemplate
    {

    }
}
