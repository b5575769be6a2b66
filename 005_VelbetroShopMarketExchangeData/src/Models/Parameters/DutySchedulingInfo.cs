/*
 * Two request models built on MarketDutySchedulingTemplate. One adds edit context for a duty
 * entry, and the other adds the sync flag described on DataStatus.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{

    /// <summary>
    /// Adds only data to the template: a set type, the earlier sort position and two display names.
    /// It has no checks or mapping of its own.
    /// </summary>
    public class DutySchedulingInfo : MarketDutySchedulingTemplate
    {
        /// <summary>
        /// 设置类型
        /// </summary>
        public string SetType { get; set; }

        /// <summary>
        /// 之前的记录排序
        /// </summary>
        public int PreOrderNum { get; set; }

        /// <summary>
        /// 门店员工名称
        /// </summary>
        public string ShopUserName { get; set; }

        /// <summary>
        /// 门店总部员工名称
        /// </summary>
        public string MchUserName { get; set; }
    }

    /// <summary>
    /// DataStatus has no JsonProperty attribute, so Json.NET reads and writes it under its C# name,
    /// even though the class is marked JsonObject.
    /// </summary>
    [JsonObject]
    public class DutySchedulingInfoData : MarketDutySchedulingTemplate
    {
        /// <summary>
        /// 0 (修改)值班安排有修改需要同步，1(插入)原来没有这个值班安排，是新建的值班安排，需要将该条值班信息插入前端数据库
        /// </summary>
        public int DataStatus { get; set; }

    }
}
