using System;
using ValleLia;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Parameters
{
    public class UnionTransferQuery : PageSort
    {
        /// <summary>
        /// 代理商Id
        /// </summary>
        public long AgencyId { get; set; }

        /// <summary>
        /// 转账单开始时间
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// 转账单结束时间
        /// </summary>
        public DateTime EndDate { get; set; }
    }
}
