/*
 * Adds no members, so it carries exactly the fields inherited from IntegralRuleTemplate.
 */
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Enums;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    public class IntegralRuleInfo : IntegralRuleTemplate
    {
    }
}
