/*
 * Vehicle body types 1 and 2, labeled by VehicleTypeExtensions.Desc.
 */
namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    public enum EVehicleType
    {
        Minibus = 1,
        Minivan = 2,
    }
}
