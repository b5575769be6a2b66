namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class ValidateTradeDisburmentResult
    {
        /// <summary>
        /// 是否已经转账
        /// </summary>
        public bool IsDisbursed { get; set; }
        /// <summary>
        /// 已经转账的交易ID组
        /// </summary>
        public string DisbursedTradeIds { get; set; }
        /// <summary>
        /// 是否是三笔交易
        /// </summary>
        public bool IsInvalidTotalAmount { get; set; }
        /// <summary>
        /// 交易金额
        /// </summary>
        public decimal TotalAmount { get; set; }
        /// <summary>
        /// 是否是非交易
        /// </summary>
        public bool IsNonTrade { get; set; }
    }
}
