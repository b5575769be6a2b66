using System;

namespace Velbetro.Shop.MobileApp.Modles
{
    using Velbetro.Shop.Mall.ExchangeData.Enums;
    using TradeSellType = Velbetro.Shop.Transportation.ExchangeData.Enums.ETradeSellType;

    /// <summary>
    /// 订单与交易数据.
    /// </summary>
    public class TradeAndOrdersData
    {
        /// <summary>
        /// Gets or sets the trade.
        /// </summary>
        public TradeResultData Trade { get; set; }

        /// <summary>
        /// Gets or sets the orders.
        /// </summary>
        public OrderResultData Orders { get; set; }
    }

    /// <summary>
    /// 交易结果数据.
    /// </summary>
    public class TradeResultData
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets the name of the receiver.
        /// </summary>
        public string ReceiverName { get; set; }

        /// <summary>
        /// Gets or sets the receiver phone.
        /// </summary>
        public string ReceiverPhone { get; set; }

        /// <summary>
        /// Gets or sets the receiver province.
        /// </summary>
        public string ReceiverProvince { get; set; }

        /// <summary>
        /// Gets or sets the receiver city.
        /// </summary>
        public string ReceiverCity { get; set; }

        /// <summary>
        /// Gets or sets the receiver zone.
        /// </summary>
        public string ReceiverZone { get; set; }

        /// <summary>
        /// Gets or sets the receiver block.
        /// </summary>
        public string ReceiverBlock { get; set; }

        /// <summary>
        /// Gets or sets the receiver address.
        /// </summary>
        public string ReceiverAddress { get; set; }

        /// <summary>
        /// Gets or sets the create time.
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Gets or sets the type of the trade sell.
        /// </summary>
        public TradeSellType TradeSellType { get; set; }
    }

    /// <summary>
    /// 采购订单结果数据.
    /// </summary>
    public class OrderResultData
    {
        /// <summary>
        /// 能否跳转到采购页面.
        /// </summary>
        public bool CanRedirect { get; set; }
    }
}
