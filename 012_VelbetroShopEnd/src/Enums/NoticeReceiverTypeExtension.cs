/*
 * Produces labels for ENoticeReceiverType, either as a fixed localized label (Desc) or, for the
 * two agency-wide types, with a supplied name in front (FormatDesc). Unlisted values yield an
 * empty string in both methods.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public static class NoticeReceiverTypeExtension
    {
        public static string Desc(this ENoticeReceiverType type, IStringLocalizer localizer)
        {
            switch (type)
            {
                case ENoticeReceiverType.All:
                    return localizer["所有用户"];
                case ENoticeReceiverType.Individual:
                    return localizer["个人"];
                case ENoticeReceiverType.AgencyAllUser:
                    return localizer["经销商下所有用户"];
                case ENoticeReceiverType.AgencyAllShop:
                    return localizer["经销商下所有门店"];
                default:
                    return "";
            }
        }

        /// <summary>
        /// All and Individual ignore name and match Desc; only the two agency-wide cases use it.
        /// </summary>
        public static string FormatDesc(this ENoticeReceiverType type, string name, IStringLocalizer localizer)
        {
            switch (type)
            {
                case ENoticeReceiverType.All:
                    return localizer["所有用户"];
                case ENoticeReceiverType.Individual:
                    return localizer["个人"];
                // Uses the same key as the All case rather than the key Desc uses for this member,
                // so Desc and FormatDesc give different text here.
                case ENoticeReceiverType.AgencyAllUser:
                    // The name goes inside square brackets before the label: name "A" gives "[A]"
                    // followed by the localized text, and a null name gives "[]".
                    return $"[{name}]{localizer["所有用户"]}";
                case ENoticeReceiverType.AgencyAllShop:
                    return $"[{name}]{localizer["所有门店"]}";
                default:
                    return "";
            }
        }
    }
}
