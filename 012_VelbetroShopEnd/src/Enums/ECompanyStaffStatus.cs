/*
 * Two staff states, Normal as 1 and Closed as 2; zero is unnamed.
 */
namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public enum ECompanyStaffStatus
    {
        Normal=1,
        Closed=2
    }
}
