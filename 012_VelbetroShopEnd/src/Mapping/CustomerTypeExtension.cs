/*
 * Two Desc overloads, chosen by the receiver's enum type, label ECustomerType and ERegisterType
 * values; each returns an empty string for a value without a case.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public static class CustomerTypeExtension
    {
        public static string Desc(this ECustomerType type, IStringLocalizer localizer)
        {
            switch (type)
            {
                case ECustomerType.Shop:
                    return localizer["门店"];
                case ECustomerType.AgencyStaff:
                    return localizer["经销商员工"];
                // OutsourcingDriver (3) has no case, so it returns an empty string.
                default:
                    return "";
            }
        }

        public static string Desc(this ERegisterType type, IStringLocalizer localizer)
        {
            switch (type)
            {
                case ERegisterType.Agency:
                    return localizer["经销商"];
                case ERegisterType.Delivery:
                    return localizer["配送商"];
                case ERegisterType.Salesman:
                    return localizer["业务员"];
                // Uses the same key as ECustomerType.Shop, so both enums show the same text for
                // it.
                case ERegisterType.Shop:
                    return localizer["门店"];
                default:
                    return "";
            }
        }
    }
}
