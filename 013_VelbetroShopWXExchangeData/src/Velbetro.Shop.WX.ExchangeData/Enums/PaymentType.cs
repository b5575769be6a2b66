/*
 * Turns a payment type into a localized label: Cmb and Union look up their own keys, and any other
 * cast value returns an empty string.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.WX.ExchangeData.Enums
{
    public static class EPaymentTypeExtension
    {
        public static string Desc(this EPaymentType type, IStringLocalizer localizer)
        {
            switch (type)
            {
                case EPaymentType.Cmb:
                    return localizer["招行支付"];
                case EPaymentType.Union:
                    return localizer["银联支付"];
                default:
                    return "";
            }
        }
    }
}
