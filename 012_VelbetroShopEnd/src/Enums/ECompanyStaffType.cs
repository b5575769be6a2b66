/*
 * Three staff types numbered 1 to 3; a default zero matches none.
 */
namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public enum ECompanyStaffType
    {
        General = 1,
        SV = 2,
        MCH = 3
    }
}
