/*
 * Input for checking whether a buyer has a supported payment method: an agency Id plus one
 * EAgencyPaymentMethodType.
 */
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 判断买家是否存在支持的付款方式 参数
    /// </summary>
    public class CheckCustomerExistPaymentMethodParameter
    {
        public long AgencyId { get; set; }
        public EAgencyPaymentMethodType paymentMethodType { get; set; }
    }
}
