/*
 * Sale kinds: General is 0 and is therefore the type's default value.
 */
namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    public enum ETradeSellType
    {
        General = 0,//普通产品或账单
        Integral = 1//积分，积分兑换产品
    }
}
