/*
 * Holds the details of one notification for display: title, subtitle, creation time, several text
 * fields, a trade identifier and two delivery flags, with no logic or change notification.
 */
using System;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class NotificationDetailViewModel
    {
        /// <summary>
        /// 主标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 副标题
        /// </summary>
        public string SubTitle { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreatedTime { get; set; }
        public string Nick { get; set; }
        public string Name { get; set; }
        public string Content { get; set; }
        public long TradeId { get; set; }
        /// <summary>
        /// IsDelivery and IsNotDelivery are separate settable flags, and nothing here keeps them
        /// opposite.
        /// </summary>
        public bool IsDelivery { get; set; }
        public bool IsNotDelivery { get; set; }
    }
}
