/*
 * Holds a shop stock record with its detail lines, alongside a small menu item type.
 */
using System;
using System.Collections.Generic;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    public class ShopStoreInfoData
    {
        /// <summary>
        /// Details starts as an empty list, so a record with no lines can still be enumerated
        /// without a null check.
        /// </summary>
        public ShopStoreInfoData()
        {
            Details = new List<ShopStoreDetailInfoData>();
        }

        public long Id { get; set; }

        public long HeadCId { get; set; }

        public long ShopId { get; set; }

        public long MissionDetailRecordId { get; set; }

        public long MchId { get; set; }

        public DateTime CreateTime { get; set; }

        public int DataStatus { get; set; }

        public List<ShopStoreDetailInfoData> Details { get; set; }
    }

    public class ShopStoreInfoDataMasterMenuItem
    {
        /// <summary>
        /// TargetType defaults to this class's own Type until a caller assigns another.
        /// </summary>
        public ShopStoreInfoDataMasterMenuItem()
        {
            TargetType = typeof(ShopStoreInfoDataMasterMenuItem);
        }
        public int Id { get; set; }
        public string Title { get; set; }

        public Type TargetType { get; set; }
    }
}
