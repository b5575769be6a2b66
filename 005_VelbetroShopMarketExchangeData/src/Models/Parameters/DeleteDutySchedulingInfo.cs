using System;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    public class DeleteDutySchedulingInfo
    {
        /// <summary>
        /// 门店总部ID
        /// </summary>
        public long MchId { get; set; }

        /// <summary>
        /// 值班排序
        /// </summary>
        public int OrderNum { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        public DateTime Date { get; set; }
    }
}
