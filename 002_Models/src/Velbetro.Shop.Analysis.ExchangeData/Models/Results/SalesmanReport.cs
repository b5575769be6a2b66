using System.ComponentModel;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    public class SalesmanReport
    {
        /// <summary>
        /// 序号
        /// </summary>
        [DisplayName("No.")]
        public string No { get; set; }

        /// <summary>
        /// 事业部
        /// </summary>
        [DisplayName("Devision name")]
        public string DevisionName { get; set; }
        /// <summary>
        /// 经销商
        /// </summary>
        [DisplayName("Distributor name")]
        public string DistributorName { get; set; }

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
        /// 新建门店数
        /// </summary>
        [DisplayName("New store Qty.")]
        public int NewStoreQty { get; set; }
        /// <summary>
        /// 总客户
        /// </summary>
        [DisplayName("Total customers")]
        public string TotalCustomers { get; set; }
        /// <summary>
        /// 新增订单数
        /// </summary>
        [DisplayName("New order")]
        public string NewOrder { get; set; }
        /// <summary>
        /// 总订单数
        /// </summary>
        [DisplayName("Total order Qty.")]
        public string TotalOrderQty { get; set; }
        /// <summary>
        /// 新增销售额
        /// </summary>
        [DisplayName("New sales")]
        public string NewSales { get; set; }
        /// <summary>
        /// 累计销售额
        /// </summary>
        [DisplayName("Accumulated sales")]
        public string AccumulatedSales { get; set; }
        /// <summary>
        /// 实现利润
        /// </summary>
        [DisplayName("Profit gained")]
        public string ProfitGained { get; set; }
        /// <summary>
        /// 累计利润
        /// </summary>
        [DisplayName("Accumulated profit")]
        public string AccumulatedProfit { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        [DisplayName("Date")]
        public string Date { get; set; }
    }
}
