/*
 * Ownership of a vehicle, 1 or 2, labeled by VehicleOwnerExtensions.Desc.
 */
namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    public enum EVehicleOwner
    {
        Company = 1,
        Personal = 2,
    }
}
