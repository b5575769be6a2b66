/*
 * Outer-order payment kinds: Cash is 1, Onlion is 2.
 */
namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    public enum EOuterOrderPayType
    {
        Cash = 1,
        //  标识从第三方接收到的支付
        Onlion = 2
    }
}
