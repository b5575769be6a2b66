/*
 * Sync run states with fixed values 1 to 3, so an unset value of 0 matches none.
 */
namespace Velbetro.Shop.Market.ExchangeData.Enums
{
    /// <summary>
    /// 数据同步状态
    /// </summary>
    public enum ESyncDataStatus
    { 
        Running = 1,
        Success = 2,
        Fail = 3
    }
}
