/*
 * Lists app user states with explicit values from zero to five; UnRegister, being zero, is the
 * default.
 */
namespace Velbetro.Shop.MobileApp.Data.Enums
{
    public enum AppUserStatus
    {
        UnRegister = 0x00,
        Applied = 0x01,
        Success = 0x02,
        Fail = 0x03,
        Closed = 0x04,
        Temp = 0x05
    }
}
