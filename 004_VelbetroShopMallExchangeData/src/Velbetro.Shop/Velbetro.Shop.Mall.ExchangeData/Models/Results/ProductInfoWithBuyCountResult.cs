/*
 * Pairs a full product info result with its history buy counts; with no JsonProperty attributes,
 * the keys are the C# names.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class ProductInfoWithBuyCountResult
    {
        public ProductInfoResult ProductInfo { get; set; }

        public List<HistoryBuyCountResult> HistoryBuyCountList { get; set; }
    }
}
