using System;
using ValleLia;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    ///  PublicHoliday 查询模型
    /// </summary>
    public class PublicHolidayQueryModel : PageSort
    {
        /// <summary>
        /// 节假日（true）/工作日（false）
        /// </summary>
        public bool Type { get; set; }

        /// <summary>
        /// 代理商ID
        /// </summary>
        public long AgencyId { get; set; }

       /// <summary>
       /// 代理商ID用分号隔开，搜索条件
       /// </summary>
        public string AgencyIds { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name {  get; set; }

        /// <summary>
        /// 指定日期
        /// </summary>
        public DateTime StartDate {get;set;}

        /// <summary>
        /// 指定日期
        /// </summary>
        public int Day {  get; set; }

        /// <summary>
        /// 指定日期
        /// </summary>
        public int Month { get; set; }
    }
}
