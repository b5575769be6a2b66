/*
 * Three-way search filter; Default is zero, so an unset value reads as Default.
 */
namespace Velbetro.Shop.MobileApp.Data.Enums
{
    public enum SearchCondition
    {
        Default = 0,
        Exist = 1,
        None = 2
    }
}
