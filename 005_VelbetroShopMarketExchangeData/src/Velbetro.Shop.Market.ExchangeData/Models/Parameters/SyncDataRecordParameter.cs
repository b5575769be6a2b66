using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 本地数据同步记录表
    /// </summary>
    public class SyncDataRecordParameter : SyncDataRecordTemplate
    {

    }
}
