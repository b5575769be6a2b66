/*
 * Describes a trade to match against vouchers: its organization and shop ids, its total price,
 * price totals keyed by group and by SKU, whether a promotion applies, and page and size for the
 * results.
 */
using System;
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class MatchVoucherTradeInfo
    {
        public long HeadCId { get; set; }

        public long BrachCId { get; set; }

        public long AgencyId { get; set; }

        public long ChannelId { get; set; }

        public long ShopId { get; set; }

        public Decimal TradePrice { get; set; }

        /// <summary>
        /// Maps a long id to a decimal total; SkuTotalPrice below has the same shape, and neither
        /// has an initializer.
        /// </summary>
        public Dictionary<long, Decimal> GroupTotalPrice { get; set; }

        public Dictionary<long, Decimal> SkuTotalPrice { get; set; }

        public bool HasPromotion { get; set; }

        public int Page { get; set; }

        public int Size { get; set; }
    }
}
