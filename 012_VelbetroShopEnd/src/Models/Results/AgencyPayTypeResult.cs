/*
 * Reuses AgencyPayTypeTemplate unchanged under a result type name and adds no members.
 */
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    public class AgencyPayTypeResult :AgencyPayTypeTemplate
    {
    }
}
