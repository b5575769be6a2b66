/*
 * Customer source values Wechat 1 and App 2, labelled by CustomerSourceTypeExtension.Desc.
 */
namespace Velbetro.Shop.User.ExchangeData.Enums
{
    public enum ECustomerSourceType
    {
        Wechat = 1,
        App = 2
    }
}
