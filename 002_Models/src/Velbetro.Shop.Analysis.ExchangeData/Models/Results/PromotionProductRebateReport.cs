using System.ComponentModel;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    public class PromotionProductRebateReport
    {
        /// <summary>
        /// 序号
        /// </summary>
        [DisplayName("No.")]
        public string No { get; set; }
        /// <summary>
        /// 活动名称
        /// </summary>
        [DisplayName("Promotion name")]
        public string PromotionName { get; set; }
        /// <summary>
        /// 顾客分组
        /// </summary>
        [DisplayName("Customer group")]
        public string CustomerGroup { get; set; }
        /// <summary>
        /// 活动次数
        /// </summary>
        [DisplayName("Promotion counts")]
        public int PromotionCounts { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        [DisplayName("Start time")]
        public string StartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        [DisplayName("End time")]
        public string EndTime { get; set; }
        /// <summary>
        /// 指定商品
        /// </summary>
        [DisplayName("Promotion product")]
        public string PromotionProduct { get; set; }
        /// <summary>
        /// 商品价格
        /// </summary>
        [DisplayName("Product price")]
        public decimal ProductPrice { get; set; }
        /// <summary>
        /// 规则编码
        /// </summary>
        [DisplayName("Rule code")]
        public string RuleCode { get; set; }
        /// <summary>
        /// 规则类型
        /// </summary>
        [DisplayName("Rule type")]
        public string RuleType { get; set; }
        /// <summary>
        /// 规则名称
        /// </summary>
        [DisplayName("Rule name")]
        public string RuleName { get; set; }
        /// <summary>
        /// 满减类型
        /// </summary>
        [DisplayName("Money-off type")]
        public string MoneyOffType { get; set; }
        /// <summary>
        /// 享受订单
        /// </summary>
        [DisplayName("Hit orders")]
        public int HitOrders { get; set; }
        /// <summary>
        /// 下单金额
        /// </summary>
        [DisplayName("Product amount before discount")]
        public decimal ProductAmountBeforeDiscount { get; set; }
        /// <summary>
        /// 实际优惠金额
        /// </summary>
        [DisplayName("Product total discount")]
        public decimal ProductTotalDiscount { get; set; }
        /// <summary>
        /// 实际成交金额
        /// </summary>
        [DisplayName("Product amount")]
        public decimal ProductAmount { get; set; }
    }
}
