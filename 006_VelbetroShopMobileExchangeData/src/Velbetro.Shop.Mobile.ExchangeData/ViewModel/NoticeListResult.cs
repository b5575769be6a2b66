/*
 * Gives the number of new notices for one notice group type.
 */
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.Mobile.ExchangeData.User
{
    public class NoticeListResult
    {
        /// <summary>
        /// 分组类型
        /// </summary>
        public ENoticeGroupType GroupType { get; set; }

        /// <summary>
        /// 新消息数量
        /// </summary>
        public int NewCount { get; set; }
    }
}
