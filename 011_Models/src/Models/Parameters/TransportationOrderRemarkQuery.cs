/*
 * Paged filter for the remarks of one transportation order, by remark text, creator and a creation
 * time window.
 */
using System;
using ValleLia;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters
{
    public class TransportationOrderRemarkQuery:PageSort
    {
        public long TransportationOrderId { get; set; }

        public string Remark { get; set; }
        /// <summary>
        /// The creator is matched by its string value, not by a numeric user id.
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// 创建开始时间
        /// </summary>
        public DateTime CreateStartTime { get; set; }

        /// <summary>
        /// 创建结束时间
        /// </summary>
        public DateTime CreateEndTime { get; set; }
    }
}
