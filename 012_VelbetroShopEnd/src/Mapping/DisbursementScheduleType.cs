/*
 * Labels EDisbursementScheduleType values with English keys, unlike the Chinese keys elsewhere, so
 * the localized text comes from entries keyed Daily, Weekly and Monthly; other values return an
 * empty string.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public static class DisbursementScheduleType 
    {
        public static string Desc(this EDisbursementScheduleType status, IStringLocalizer localizer)
        {
            switch (status)
            {
                case EDisbursementScheduleType.Daily:
                    return localizer["Daily"];
                case EDisbursementScheduleType.Weekly:
                    return localizer["Weekly"];
                case EDisbursementScheduleType.Monthly:
                    return localizer["Monthly"];
                default:
                    return "";
            }
        }
    }
}
