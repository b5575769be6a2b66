/*
 * Holds the filter for shop stock records by ids, mission detail record and the StartDateTime to
 * EndDateTime range, and inherits from PageSort.
 */
using System;
using ValleLia;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    public class ShopStoreQueryParameter : PageSort
    {
        public long HeadCId { get; set; }

        public long MchId { get; set; }

        public long ShopId { get; set; }

        public long MissionDetailRecordId { get; set; }

        public DateTime StartDateTime { get; set; }

        public DateTime EndDateTime { get; set; }
    }
}
