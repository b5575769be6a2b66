using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 添加Xendit打款请求记录参数
    /// </summary>
    public class XenditDisbursementParameter
    {
        /// <summary>
        /// 清算账单集合
        /// </summary>
        public List<long> TradeIds { get; set; }        
        /// <summary>
        /// 打款银行ID
        /// </summary>
        public long BankId { get; set; }        
        /// <summary>
        /// 银行代码
        /// </summary>
        public string BankCode { get; set; }
        /// <summary>
        /// 持卡人姓名
        /// </summary>
        public string AccountHolderName { get; set; }
        /// <summary>
        /// 银行账卡号
        /// </summary>
        public string AccountNumber { get; set; }
        /// <summary>
        /// 打款手续费用
        /// </summary>
        public decimal FeeDisbursement { get; set; }
        /// <summary>
        /// 清算账单描述
        /// </summary>
        public string Description { get; set; }
    }
}
