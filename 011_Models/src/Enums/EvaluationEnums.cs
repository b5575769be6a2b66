/*
 * Each complaint item maps to its localizer key, and the returned LocalizedString is converted
 * implicitly to a string. If a key has no resource, ASP.NET Core localization returns the key text
 * itself as the value.
 */
using Microsoft.Extensions.Localization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    public static class ComplainItemExtension
    {
        public static string Desc(this EComplaintItem item, IStringLocalizer localizer)
        {
            switch (item)
            {
                case EComplaintItem.BadAttitude:
                    return localizer["服务态度恶劣"];
                case EComplaintItem.StockoutNotAdvanceNotice:
                    return localizer["缺货未提前通知"];
                case EComplaintItem.NotTakeAwayToCorrectPlace:
                    return localizer["货品没有搬到指定地点"];
                case EComplaintItem.NotHandlerCustomerRequest:
                    return localizer["未处理兑奖退换货或备注要求"];
                case EComplaintItem.MissendOrOmitProductOrGift:
                    return localizer["货品及赠品送错送漏"];
                // Undefined complaint values return "", which is the same as string.Empty.
                default:
                    return "";
            }
        }
    }
}
