/*
 * Sync direction codes 1 and 2, so a default value of 0 is neither direction.
 */
namespace Velbetro.Shop.Market.ExchangeData.Enums
{
    /// <summary>
    /// 数据同步方向
    /// </summary>
    public enum ESyncDataType
    { 
        Upload = 1,
        Download = 2
    }
}
