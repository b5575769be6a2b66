/*
 * A single foreign type, KDS, numbered 1; every other value is unnamed.
 */
namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public enum ECustomerForeignType
    {
        KDS = 1,
    }
}
