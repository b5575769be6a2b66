using System;
using ValleLia;
using Velbetro.Shop.Analysis.ExchangeData.Enums;
using Velbetro.Shop.Analysis.ExchangeData.Models.Results;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Parameters
{
    public class DaySaleBrandQuery : PageSort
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
        ///渠道
        /// </summary>
        public long ChannelId { set; get; }

        /// <summary>
        /// 品牌
        /// </summary> 
        public string Brand { set; get; }

        /// <summary>
        /// 交易开始时间
        /// </summary>
        public DateTime BeginTime { set; get; }

        /// <summary>
        /// 交易结束时间
        /// </summary>
        public DateTime EndTime { set; get; }

        /// <summary>
        /// 查询维度
        /// </summary>
        public EProSaleAnalysisDimension Dimension { set; get; }
    }
}
