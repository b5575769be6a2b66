using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// <inheritdoc />投诉记录模型
    /// </summary>
    public class AgencyComplainInfo : AgencyComplainTemplate
    {
    }
}
