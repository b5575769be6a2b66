/*
 * Bundles one accumulation analysis view into a single object: the analysis rows in an EntitySet,
 * the gift promotion itself, its tier rules and its gift records. Every property stays null until
 * a caller assigns it.
 */
using System.Collections.Generic;
using ValleLia;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class AccumulationAnalysisInfoResult
    {
        public EntitySet<AccumulationFinishAnalysisResult> EntitySet { get; set; }
        /// <summary>
        /// 达标送赠品
        /// </summary>
        public AccumulationResult AccumulationGift { get; set; }
        /// <summary>
        /// 阶梯规则
        /// </summary>
        public List<AccumulationRuleResult> Rules { get; set; }
        /// <summary>
        /// Gift records use the result type, which adds display names on top of the template
        /// fields.
        /// </summary>
        public List<AccumulationGiftRecordResult> GiftRecords { get; set; }

    }
}
