using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Base.Models;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 确认购物单模型
    /// </summary>
    public class SubmitTradeModel:IModuleParameter
    {
        /// <summary>
        /// 购物单ID
        /// </summary>
        public long TradeId { get; set; }

        /// <summary>
        /// 顾客ID
        /// </summary>
        public long CustomerId { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }
        /// <summary>
        /// 是否代客下单
        /// </summary>
        public bool IsHelpBuy { get; set; }
        /// <summary>
        /// 优惠券号
        /// </summary>
        public long CouponId { get; set; }
        /// <summary>
        /// 使用线上支付
        /// </summary>
        public bool OnlinePayEnabled { get; set; }

        /// <summary>
        /// 使用模式
        /// 线上支付，货到付款 位运算方式排列 1，2，4，依次递增
        /// </summary>
        public int UsingModules { get; set; }
        /// <summary>
        /// 取货的资源点ID
        /// </summary>
        public long DeliveryShopId { get; set; }
        /// <summary>
        /// 提货点的渠道主ID
        /// </summary>
        public long DeliveryShopOwerId { get; set; }
        /// <summary>
        /// 提货点的渠道主Name
        /// </summary>
        public string DeliveryShopOwerUserName { get; set; }

        /// <summary>
        /// 选择的银行账号信息Id
        /// </summary>
        public long BankInfoId { get; set; }

        /// <summary>
        /// 收件地址Province
        /// </summary>
        public string ReceiverProvince { get; set; }

        /// <summary>
        /// 收件地址City
        /// </summary>
        public string ReceiverCity { get; set; }

        /// <summary>
        /// 收件地址Zone
        /// </summary>
        public string ReceiverZone { get; set; }

        /// <summary>
        /// 收件地址Block
        /// </summary>
        public string ReceiverBlock { get; set; }
        /// <summary>
        /// 收件人地址
        /// </summary>
        public string ReceiverAddress { get; set; }

        /// <summary>
        /// 收件人Email
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// 收件人手机号
        /// </summary>
        public string MobilePhone { get; set; }

        /// <summary>
        /// XenditUserId
        /// </summary>
        public string XenditUserId { get; set; }

        /// <summary>
        /// 是否选择线上付款
        /// </summary>
        public bool IsOnlinePayment { get; set; }

        /// <summary>
        /// 是否选择COD
        /// </summary>
        public bool IsCOD { get; set; }
        /// <summary>
        /// 是否选择BankTransfer
        /// </summary>
        public bool IsBankTransfer { get; set; }
        /// <summary>
        /// 是否选择TOP
        /// </summary>
        public bool IsTOP { get; set; }

        /// <summary>
        /// 在线支付支付渠道
        /// </summary>
        public EXenditPaymentChannel PaymentChannel { get; set; }

        /// <summary>
        /// 额外费用选项
        /// </summary>
        public EXenditPaymentChannelToConfigure AdditionalFeeChannel { get; set; }
        
        /// <summary>
        /// true:仅转换选择状态,不确认订单
        /// </summary>
        public bool IsSwitchAgency { get; set; }
        /// <summary>
        /// 选择的TOPId
        /// </summary>
        public long TOPId { get; set; }

    }
}
