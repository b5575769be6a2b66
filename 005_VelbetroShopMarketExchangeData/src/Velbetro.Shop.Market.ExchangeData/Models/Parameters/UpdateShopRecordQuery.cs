using Velbetro.Shop.Market.ExchangeData.Enums;
using Velbetro.Shop.Market.ExchangeData.Models.Templates;
using ValleLia;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 门店信息变更
    /// </summary>
    public class UpdateShopRecordQuery:PageSort
    {
        /// <summary>
        /// 门店Id
        /// </summary>
        public long ShopId { get; set; }

        /// <summary>
        /// 员工Id
        /// </summary>
        public long StaffId { get; set; }

        /// <summary>
        /// 审核状态
        /// </summary>
        public EUpdateAuditStatus Status { get; set; }

        /// <summary>
        /// 创建开始时间
        /// </summary>
        public System.DateTime CreateStartTime { set; get; }

        /// <summary>
        /// 创建结束时间
        /// </summary>
        public System.DateTime CreateEndTime { set; get; }
    }
}
