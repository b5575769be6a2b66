/*
 * Accumulation details made of the template fields plus a list of rule details and a list of
 * participating SKUs; both lists are null until assigned.
 */
using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class AccumulationInfoResult : AccumulationTemplate
    {
        public List<AccumulationRuleInfoResult> RuleInfos { get; set; }
        public List<AccumulationJoinProductResult> JoinSkuInfos { get; set; }
    }
}
