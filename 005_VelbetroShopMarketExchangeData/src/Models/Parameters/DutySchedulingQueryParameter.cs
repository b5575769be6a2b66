using System;
using ValleLia;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    public class DutySchedulingQueryParameter : PageSort
    {
        /// <summary>
        /// 门店连锁ID
        /// </summary>
        public long HeadCId { get; set; }

        /// <summary>
        /// 值班人员ID
        /// </summary>
        public long SvId { get; set; }

        /// <summary>
        /// 部门ID(门店总部)
        /// </summary>
        public long MchId { get; set; }

        /// <summary>
        /// 门店名称
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// 门店部门ID
        /// </summary>
        public long ShopId { get; set; }

        /// <summary>
        /// 查询起始时间
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// 查询结束时间
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// 查看状态
        /// 0 周一
        /// 1 周二
        /// 2 周三
        /// 3 周四
        /// 4 周五
        /// 5 周六
        /// 6 周日
        /// </summary>
        public int Status { get; set; }
    }
}
