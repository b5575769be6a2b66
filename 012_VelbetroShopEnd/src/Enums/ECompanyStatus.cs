/*
 * Company state is Normal (1) or Freeze (2); an unset field holds 0.
 */
namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public enum ECompanyStatus
    {
        Normal=1,
        Freeze=2
    }
}
