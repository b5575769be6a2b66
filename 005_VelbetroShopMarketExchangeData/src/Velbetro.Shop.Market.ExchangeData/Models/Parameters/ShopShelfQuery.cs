/*
 * Holds the filter for shop shelves by ids, name, type, series, default flag and creation time,
 * and inherits from PageSort.
 */
using Velbetro.Shop.Market.ExchangeData.Enums;
using System;
using ValleLia;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 门店货架表
    /// </summary>
    public class ShopShelfQuery : PageSort
    {
        public long HeadCId { get; set; }

        public long ShopId { get; set; }

        public string Name { get; set; }

        public EShopShelfType Type { get; set; }

        /// <summary>
        /// CreateTimeB and CreateTimeE are plain DateTime and stay at DateTime.MinValue if unset.
        /// IsDefault below is nullable, so null is kept apart from false.
        /// </summary>
        public DateTime CreateTimeB { get; set; }

        public DateTime CreateTimeE { get; set; }

        /// <summary>
        /// 货架系列
        /// </summary>
        public string Serial { get; set; }

        /// <summary>
        /// 是否默认货架
        /// </summary>
        public bool? IsDefault { get; set; }
    }
}
