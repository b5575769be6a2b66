using System;
using ValleLia;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Parameters
{
    public class DeliveryShopSaleQueryModel : PageSort
    {
        /// <summary>
        /// 总公司Id
        /// </summary>
        public long HeadCId { get; set; }

        /// <summary>
        /// 分公司Id
        /// </summary>
        public long BranchCId { get; set; }

        /// <summary>
        /// 代理商Id
        /// </summary>
        public long AgencyId { get; set; }

        /// <summary>
        /// 配送ID
        /// </summary>
        public long DeliveryShopId { get; set; }

        /// <summary>
        /// 渠道Id
        /// </summary>
        public long ChannelId { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartCreateDate { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndCreateDate { get; set; }

        /// <summary>
        /// 是否没有分页信息
        /// </summary>
        public bool NoPageInfo { get; set; }
    }
}
