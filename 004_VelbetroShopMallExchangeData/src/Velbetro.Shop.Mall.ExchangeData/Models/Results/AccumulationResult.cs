/*
 * Accumulation result that adds nothing to AccumulationTemplate.
 */
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class AccumulationResult : AccumulationTemplate
    {
    }
}
