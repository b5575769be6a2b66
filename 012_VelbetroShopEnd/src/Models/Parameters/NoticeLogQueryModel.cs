using System;
using ValleLia;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    ///公告阅读记录表查询模型
    /// </summary>
    public class NoticeLogQueryModel : PageSort
    {
        /// <summary>
        /// 消息接收人Id
        /// </summary>
        public long CustomerId { get; set; }

        /// <summary>
        /// 公告Id
        /// </summary>
        public long NoticeId { get; set; }

        /// <summary>
        /// 阅读开始时间
        /// </summary>
        public DateTime ReadStartTime { get; set; }

        /// <summary>
        /// 阅读结束时间
        /// </summary>
        public DateTime ReadEndTime { get; set; }
    }
}
