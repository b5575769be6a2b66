/*
 * DeliverySuccess is 0, so default(EOuterOrderDetailDeliveryStatus) equals DeliverySuccess.
 */
namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    public enum EOuterOrderDetailDeliveryStatus
    {
        WaitDelivery = 1,
        Delivered = 2,
        DeliverySuccess = 0,
    }
}
