using Velbetro.Shop.Market.ExchangeData.Enums;
using System;
using ValleLia;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 签到签退
    /// </summary>
    public class SigningQuery : PageSort
    {
        /// <summary>
        /// 员工Id
        /// </summary>
        public long StaffId { get; set; }

        /// <summary>
        /// 门店Id
        /// </summary>
        public long ShopId { get; set; }

        public long ScheduleId { get; set; }

        /// <summary>
        /// 签到开始时间
        /// </summary>
        public DateTime CheckInStartTime { get; set; }

        /// <summary>
        /// 签到结束时间
        /// </summary>
        public DateTime CheckInEndTime { get; set; }

        /// <summary>
        /// 签退开始时间
        /// </summary>
        public DateTime CheckOutStartTime { get; set; }

        /// <summary>
        /// 签退结束时间
        /// </summary>
        public DateTime CheckOutEndTime { get; set; }

        public string CheckOutReason { get; set; }

        public string CheckOutDescription { get; set; }

        public ECheckOutType CheckOutStatus { get; set; }
    }
}
