/*
 * Contend-order states 1–4, each given a label by ContendOrderStatusExtensions.Desc.
 */
namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    public enum EContendOrderStatus
    {
        Contending = 1,
        Contended = 2,
        TimeOut = 3,
        Unknown = 4,
    }
}
