/*
 * Whether a vehicle has a delivery task, labeled by VehicleTransportStatusExtensions.Desc.
 */
namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    public enum EVehicleTransportStatus
    {
        NoTask = 1,
        InTransit = 2,
    }
}
