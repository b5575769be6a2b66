/*
 * Input selecting an agency, one payment method type and whether that method is enabled;
 * PaymentMethodType is a public field, while the other two are properties.
 */
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 设置代理商付款方式 参数
    /// </summary>
    public class SetAgencyPaymentMethodParameter
    {
        public long AgencyId { set; get; }

        public EAgencyPaymentMethodType PaymentMethodType;

        public bool IsEnabled { set; get; }

    }
}
