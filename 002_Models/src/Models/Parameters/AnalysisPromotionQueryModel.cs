using System;
using ValleLia;
using Velbetro.Shop.Analysis.ExchangeData.Enums;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Parameters
{
    public class AnalysisPromotionQueryModel : PageSort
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
        /// 渠道
        /// </summary>
        public long ChannelId { get; set; }

        /// <summary>
        /// 促Id
        /// </summary>
        public long PromotionId { get; set; }

        /// <summary>
        /// 商品Id
        /// </summary>
        public long ProductId { get; set; }

        /// <summary>
        /// SkuId
        /// </summary>
        public long SkuId { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartCreateTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndCreateTime { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public EAnalysisPromotionType PromotionType { get; set; }
    }
}
