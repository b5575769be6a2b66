/*
 * Credit mall switch: Enabled is 1 and UnEnabled is 2, with zero unnamed.
 */
namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public enum ECreditMallStatus
    {
        Enabled = 1,
        UnEnabled = 2
    }
}
