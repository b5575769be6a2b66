/*
 * Looks up a shop by Id, with an IsRegister flag alongside.
 */
namespace Velbetro.Shop.Mobile.ExchangeData.User
{
    public class ShopDetailParam
    {
        public bool IsRegister { get; set; }

        public long Id { get; set; }
    }
}
