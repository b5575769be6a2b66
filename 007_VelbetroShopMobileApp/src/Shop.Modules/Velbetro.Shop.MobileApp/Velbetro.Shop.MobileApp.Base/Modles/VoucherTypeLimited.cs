using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.MobileApp.Modles
{
    /// <summary>
    /// 优惠券领取的限制条件.
    /// </summary>
    public class VoucherTypeLimited
    {
        /// <summary>
        /// Gets or sets the order amount.
        /// 订单限制金额.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("order_amount")]
        public decimal OrderAmount { get; set; }

        /// <summary>
        /// Gets or sets the use type.
        /// 使用类型.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("use_type")]
        public EVoucherUseType UseType { get; set; } = EVoucherUseType.COMMON;
    }
}
