/*
 * Carries a transfer order id together with the online, offline and refund prices to apply to that
 * order.
 */
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 改变调货单价格的方式
    /// </summary>
    public class ChangeTransferOrderPriceParameter
    {
        public long TransferOrderId { get; set; }
        public Decimal OnlinePrice { get; set; }
        public Decimal OfflinePrice { get; set; }

        public Decimal RefundPrice { get; set; }
    }
}
