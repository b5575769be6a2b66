/*
 * Holds one row of a delivery settlement report. Every property is a string, amounts included, so
 * values arrive already formatted and nothing here parses, sums or checks them. Each property
 * carries a System.ComponentModel DisplayName attribute, whose text is the caption that readers
 * based on property descriptors show instead of the C# name.
 */
using System.ComponentModel;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    /// <summary>
    /// There is no constructor or logic, so every property stays null until whatever builds the
    /// report sets it, and an unset amount stays null rather than zero.
    /// </summary>
    public class DeliverySettleReport
    {
        /// <summary>
        /// The empty DisplayName gives this column a blank caption wherever captions come from the
        /// attribute, while the property keeps its own spelling.
        /// </summary>
        [DisplayName("")]
        public string Sumary { get; set; }

        /// <summary>
        /// 结算批次号
        /// </summary>
        [DisplayName("Batch ID")]
        public string BatchID { get; set; }

        /// <summary>
        /// 配送员
        /// </summary>
        [DisplayName("Delivery Man")]
        public string DeliveryMan { get; set; }

        /// <summary>
        /// 订单金额（含现金、在线支付）
        /// </summary>
        [DisplayName("Order amount")]
        public string OrderAmount { get; set; }

        /// <summary>
        /// 已支付金额
        /// </summary>
        [DisplayName("Amount paid online")]
        public string AmountPaidOnline { get; set; }

        /// <summary>
        /// 应收金额（线下）
        /// </summary>
        [DisplayName("Amount receivable")]
        public string OfflineAmountReceivable { get; set; }

        /// <summary>
        /// 实收金额（线下）
        /// </summary>
        [DisplayName("Total amount received")]
        public string OfflineTotalAmountReceived { get; set; }


        /// <summary>
        /// 客户应付
        /// </summary>
        [DisplayName("To be paid")]
        public string ToBePaid { get; set; }


        /// <summary>
        /// 配送奖励
        /// </summary>
        [DisplayName("Claim the prize")]
        public string ClaimThePrize { get; set; }


        /// <summary>
        /// 退单金额
        /// </summary>
        [DisplayName("Refund")]
        public string Refund { get; set; }


        /// <summary>
        /// 总应收
        /// </summary>
        [DisplayName("Total receivable amount")]
        public string TotalReceivableAmount { get; set; }


        /// <summary>
        /// 总实收
        /// </summary>
        [DisplayName("Total amount received")]
        public string TotalAmountReceived { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        [DisplayName("Settled by")]
        public string SettledBy { get; set; }


        /// <summary>
        /// 配送状态
        /// </summary>
        [DisplayName("Status")]
        public string Status { get; set; }

    }
}
