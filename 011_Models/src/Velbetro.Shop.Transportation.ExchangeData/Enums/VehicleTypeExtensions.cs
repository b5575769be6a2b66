/*
 * Turns an EVehicleType into a localized label by passing each member's Chinese text to the
 * IStringLocalizer indexer.
 */
using Microsoft.Extensions.Localization;

namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    public static class VehicleTypeExtensions
    {
        public static string Desc(this EVehicleType type, IStringLocalizer localizer)
        {
            switch (type)
            {
                case EVehicleType.Minibus:
                    return localizer["面包车"];
                case EVehicleType.Minivan:
                    return localizer["小型货车"];
                // Unnamed values, 0 included, return string.Empty.
                default:
                    return string.Empty;
            }
        }
    }
}
