/*
 * Labels four ECustomerStatus members through the localizer; the cases are not in numeric order,
 * which does not change any result.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public static class CustomerStatusExtension
    {
        public static string Desc(this ECustomerStatus status, IStringLocalizer localizer)
        {
            switch (status)
            {
                case ECustomerStatus.Applied:
                    return localizer["待审核"];
                case ECustomerStatus.Closed:
                    return localizer["已关闭"];
                case ECustomerStatus.Fail:
                    return localizer["审核失败"];
                case ECustomerStatus.Success:
                    return localizer["审核成功"];
                // All (5) has no case, so it falls through with unlisted values and yields an
                // empty string.
                default:
                    return "";
            }
        }
    }
}
