using System;
using ValleLia;
using Velbetro.Shop.Analysis.ExchangeData.Enums;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Parameters
{
    public class UnionTransferDetailQuery : PageSort
    {
        /// <summary>
        /// 转账单Id
        /// </summary>
        public long TransferId { get; set; }

        /// <summary>
        /// 订单Id
        /// </summary>
        public long OrderId { get; set; }

        /// <summary>
        /// 支付类型
        /// </summary>
        public EPayOrderType PayType { get; set; }

        /// <summary>
        /// 支付开始时间
        /// </summary>
        public DateTime PayStartTime { get; set; }

        /// <summary>
        /// 支付结束时间
        /// </summary>
        public DateTime PayEndTime { get; set; }

        /// <summary>
        /// 下单开始时间
        /// </summary>
        public DateTime CreateStartTime { get; set; }

        /// <summary>
        /// 下单结束时间
        /// </summary>
        public DateTime CreateEndTime { get; set; }
    }
}
