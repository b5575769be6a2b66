using System;
using ValleLia;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Parameters
{
    public class SalesmanMonthQuery : PageSort
    {
        /// <summary>
        /// 代理商ID
        /// </summary>
        public long AgencyId { get; set; }

        /// <summary>
        /// 业务员ID
        /// </summary>
        public long SalesmanId { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartCreated { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndCreated { get; set; }
    }
}
