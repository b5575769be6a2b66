/*
 * Adds no members; it is AgencyPayTypeTemplate under a parameter name.
 */
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    public class AgencyPayTypeParameter : AgencyPayTypeTemplate
    {
    }
}
