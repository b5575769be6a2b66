using System.ComponentModel;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    public class PromotionTradeDiscountReport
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
        /// 享受订单
        /// </summary>
        [DisplayName("Hit orders")]
        public int HitOrders { get; set; }
        /// <summary>
        /// 下单金额
        /// </summary>
        [DisplayName("Order amount before discount")]
        public decimal OrderAmountBeforeDiscount { get; set; }
        /// <summary>
        /// 优惠金额
        /// </summary>
        [DisplayName("Order total discount")]
        public decimal OrderTotalDiscount { get; set; }
        /// <summary>
        /// 实际成交金额
        /// </summary>
        [DisplayName("Order amount")]
        public decimal OrderAmount { get; set; }
    }
}
