/*
 * Verification code purposes are numbered from ChangePhone as 1 through Authentication as 5.
 */
namespace Velbetro.Shop.MobileApp.Data.Enums
{
    public enum VerCodeType
    {
        ChangePhone = 0x01,
        TwoFactor,
        ChangePassword,
        Register,
        Authentication
    }
}
