/*
 * Print modes: Normal is 0, so it is the default value.
 */
namespace Velbetro.Shop.Transportation.ExchangeData.Enums
{
    public enum PrintActionType
    {
        Normal = 0,//普通
        Renew = 1,//续联
        AllNew = 2,//全部置为‘未发送’状态
    }
}
