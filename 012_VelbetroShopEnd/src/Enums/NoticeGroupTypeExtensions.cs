/*
 * Maps the four listed ENoticeGroupType members to localized labels, using the Chinese text as the
 * localizer key; any other value returns string.Empty without a lookup.
 */
using Microsoft.Extensions.Localization;
using System.Threading.Tasks;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public static class NoticeGroupTypeExtensions
    {
        /// <summary>
        /// Labels are looked up on every call, so the text follows the localizer's current culture.
        /// </summary>
        public static string Desc(this ENoticeGroupType type, IStringLocalizer localizer)
        {
            switch (type)
            {
                case ENoticeGroupType.All:
                    return localizer["全部"];
                case ENoticeGroupType.Mall:
                    return localizer["商城"];
                case ENoticeGroupType.Shop:
                    return localizer["店铺"];
                case ENoticeGroupType.Task:
                    return localizer["任务"];
                default:
                    return string.Empty;
            }
        }
    }
}
