/*
 * Maps EVehicleOwner to a localized label, using Chinese source text as the IStringLocalizer key.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    public static class VehicleOwnerExtensions
    {
        public static string Desc(this EVehicleOwner owner, IStringLocalizer localizer)
        {
            switch (owner)
            {
                case EVehicleOwner.Company:
                    return localizer["公司"];
                case EVehicleOwner.Personal:
                    return localizer["个人"];
                // Values other than 1 and 2, including 0, give an empty string.
                default:
                    return string.Empty;
            }
        }
    }
}
