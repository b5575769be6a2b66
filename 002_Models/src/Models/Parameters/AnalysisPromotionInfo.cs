/*
 * Parameter type that declares nothing of its own and carries only what AnalysisPromotionTemplate
 * defines.
 */
using Microsoft.Extensions.Localization;
using Velbetro.Shop.Analysis.ExchangeData.Enums;
using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Parameters
{
    public class AnalysisPromotionInfo : AnalysisPromotionTemplate
    {
        
    }
}
