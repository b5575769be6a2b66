using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    public class ConfirmTradeModel
    {
        /// <summary>
        /// 发送需要支付父订单Id
        /// </summary>
        public long TradeId { get; set; }

        /// <summary>
        /// 优惠券ID
        /// </summary>
        public long CouponId { get; set; }

        /// <summary>
        /// 支付渠道
        /// </summary>
        public EXenditPaymentChannel PaymentChannel { get; set; }

        /// <summary>
        /// 客户支付方式
        /// </summary>
        public ECustomerPaymentMethod CustomerType { get; set; }

        /// <summary>
        /// 附加费用支付渠道
        /// </summary>
        public EXenditPaymentChannelToConfigure AdditionalFeeChannel { get; set; }

        /// <summary>
        /// 是否切换总部
        /// </summary>
        public bool IsSwitchAgency { get; set; }
    }
}
