/*
 * Holds one row of promotion analysis output. It extends AnalysisPromotionTemplate with the
 * promotion's name, channel, order count and active window, plus the bought product and the gift
 * product, each named by SAP code, code, name and SKU name. It also carries the rule that applied.
 * The class only carries data and has no behaviour of its own.
 */
using Newtonsoft.Json;
using System;
using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    public class AnalysisPromotionResult: AnalysisPromotionTemplate
    {
        /// <summary>
        /// 促销名称
        /// </summary>
        public string PromotionName { get; set; }

        /// <summary>
        /// 渠道名称
        /// </summary>
        public string ChannelName { get; set; }

        /// <summary>
        /// 订单量
        /// </summary>
        public int TotalCount { get; set; }

        /// <summary>
        /// 生效时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 失效时间
        /// </summary>
        public DateTime EndTime { get; set; }

        public string ProductSAPCode { get; set; }

        public string ProductCode { get; set; }

        public string ProductName { get; set; }

        public string SkuName { get; set; }

        /// <summary>
        /// The gift fields mirror the four product fields above, one for one, and describe the item
        /// given with the product.
        /// </summary>
        public string GiftProductSAPCode { get; set; }

        public string GiftProductCode { get; set; }

        public string GiftProductName { get; set; }

        public string GiftSkuName { get; set; }

        /// <summary>
        /// The numeric rule id is kept beside the rule text, so rows can be grouped by id while
        /// still showing the text.
        /// </summary>
        public long PromotionRuleId { get; set; }

        public string PromotionRule { get; set; }

        public string PromotionRuleType { get; set; }

        public bool IsTradePromotion { get; set; }

        public string RebateType { get; set; }

        public string TradeProductMode { get; set; }
    }
}
