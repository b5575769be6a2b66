/*
 * Turns each promotion type into a display label by looking up a fixed Chinese key in the supplied
 * IStringLocalizer.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.Analysis.ExchangeData.Enums
{
    public static class AnalysisPromotionTypeExtensions
    {
        /// <summary>
        /// The indexer returns a LocalizedString, which converts implicitly to its text.
        /// </summary>
        public static string Desc(this EAnalysisPromotionType type, IStringLocalizer localizer)
        {
            switch (type)
            {
                case EAnalysisPromotionType.ProductDiscount:
                    return localizer["商品折扣"];
                case EAnalysisPromotionType.ProductGift:
                    return localizer["商品满赠"];
                case EAnalysisPromotionType.ProductRebate:
                    return localizer["商品满减"];
                case EAnalysisPromotionType.TradeDiscount:
                    return localizer["订单折扣"];
                case EAnalysisPromotionType.TradeGift:
                    return localizer["订单满赠"];
                case EAnalysisPromotionType.TradeRebate:
                    return localizer["订单满减"];

                // Values outside the six named members, such as 0, return an empty string without
                // consulting the localizer.
                default:
                    return string.Empty;
            }
        }
    }
}
