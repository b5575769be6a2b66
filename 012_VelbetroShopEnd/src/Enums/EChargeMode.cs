/*
 * Three charge modes numbered 1 to 3; no member has the value 0.
 */
namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public enum EChargeMode
    {
        ByPrice = 1,
        ByQuantity = 2,
        Mixture = 3
    }
}
