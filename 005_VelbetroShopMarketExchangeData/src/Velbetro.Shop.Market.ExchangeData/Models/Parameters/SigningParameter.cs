using Velbetro.Shop.Base.Enums;
using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 签到签退
    /// </summary>
    public class SigningParameter : SigningTemplate
    {
        /// <summary>
        /// 同一天内的签到顺序，用于判断是否有前者门店
        /// </summary>
        public int ShopIndex { get; set; }

        /// <summary>
        /// 前门店Id 用于判断前门店是否完成任务
        /// </summary>
        public long PrevShopId { get; set; }

        /// <summary>
        /// 数据状态
        /// </summary>
        public EDataStatus DataStatus { get; set; }

        /// <summary>
        /// 排班表Id
        /// </summary>
        public long ScheduleId { get; set; }
    }
}
