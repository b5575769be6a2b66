/*
 * Returns localized text for a complaint-progress value, checking Undone and then Done; any other
 * value, 0 included, returns an empty string.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    public static class CoordinateExtension
    {
        public static string Desc(this ECoordinateComplainProgress progress, IStringLocalizer localizer)
        {
            if (progress == ECoordinateComplainProgress.Undone)
                return localizer["未处理"];

            if (progress == ECoordinateComplainProgress.Done)
                return localizer["已处理"];

            return "";
        }
    }
}
