/*
 * Shapes a credit view: available and historical credit totals as ints, the customer nick, a
 * relation flag, a credit type, a total record count and a list of CreditRecordResult entries.
 */
using System.Collections.Generic;
using Velbetro.Shop.User.ExchangeData.Enums;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace Velbetro.Shop.Mobile.ExchangeData.User
{
    public class CreditViewModel
    {
        /// <summary>
        /// 可用积分
        /// </summary>
        public int AvailableCredits { get; set; }

        /// <summary>
        /// 历史积分
        /// </summary>
        public int HistoryCredits { get; set; }

        public string CustomerNick { get; set; }

        /// <summary>
        /// Defaults to false when the producer leaves it unset.
        /// </summary>
        public bool HasKdsRelation { get; set; }

        public ECreditType Type { get; set; }

        /// <summary>
        /// 总数据条数
        /// </summary>
        public int TotalRecord { get; set; }

        /// <summary>
        /// 积分列表
        /// </summary>
        public List<CreditRecordResult> Credits { get; set; }
    }
}
