using System.Collections.Generic;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    /// <summary>
    /// 公共假期返回数据
    /// </summary>
    public class PublicHolidayResult: PublicHolidayTemplate
    {
        /// <summary>
        /// 经销商名称
        /// </summary>
        public string AgencyNames { get; set; }

        /// <summary>
        /// 固定的假期使用日期分隔说明
        /// </summary>
        public string FixedHolidayDesc { get; set; }

        /// <summary>
        /// 不固定的假期，对应经销商
        /// </summary>
        public List<AgencyResult> Agencies { get; set; }
    }
}
