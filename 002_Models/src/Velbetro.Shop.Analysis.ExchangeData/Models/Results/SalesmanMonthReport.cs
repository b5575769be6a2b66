using System.ComponentModel;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    public class SalesmanMonthReport
    {
        /// <summary>
        /// 序号
        /// </summary>
        [DisplayName("No.")]
        public string No { get; set; }

        /// <summary>
        /// 经销商
        /// </summary>
        [DisplayName("Distributor name")]
        public string AgencyName { get; set; }

        /// <summary>
        /// 业务员姓名
        /// </summary>
        [DisplayName("Salesman name")]
        public string SalesmanName { get; set; }

        /// <summary>
        /// 业务员电话
        /// </summary>
        [DisplayName("Mobile phone No.")]
        public string SalesmanMobile { get; set; }

        /// <summary>
        /// 下单门店数
        /// </summary>
        [DisplayName("Store placing orders")]
        public int CreateTradeShops { get; set; }
        /// <summary>
        /// 订单完成门店数
        /// </summary>
        [DisplayName("No. of completed stores")]
        public int CompletedTradeShops { get; set; }
        /// <summary>
        /// 门店总数
        /// </summary>
        [DisplayName("Total stores")]
        public int TotalShops { get; set; }
        /// <summary>
        /// 订单占比
        /// </summary>
        [DisplayName("Percentage of orders")]
        public string CreatePercent { get; set; }
        /// <summary>
        /// 订单完成率
        /// </summary>
        [DisplayName("Complete rate")]
        public string FinishPercent { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        [DisplayName("Date")]
        public string Created { get; set; }
    }
}
