/*
 * Stock tip levels are numbered from one: Normal is 1, Understock 2 and Stockout 3.
 */
namespace Velbetro.Shop.MobileApp.Data.Enums
{
    public enum QuantityTipType
    {
        Normal = 0x01,
        Understock,
        Stockout
    }
}
