/*
 * Extends the trade template with its extension object, bank account details, a term name and day
 * count, and Xendit payment status names.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using Templates;
    using Newtonsoft.Json;

    /// <summary>
    /// This class has no JsonObject OptIn attribute, so under Newtonsoft's default the three Xendit
    /// name properties still serialise under their C# names even though they have no JsonProperty.
    /// </summary>
    public class TradeResult : TradeTemplate
    {
        /// <summary>
        /// CalculateTradeAllDiscount reads TradeExpand without a null check, and this constructor
        /// supplies it. A JSON trade_expand of null would reset it to null.
        /// </summary>
        public TradeResult()
        {
            TradeExpand = new TradeExpandResult();
        }

        /// <summary>
        /// 交易单扩展信息
        /// </summary>
        [JsonProperty("trade_expand")] public TradeExpandResult TradeExpand { get; set; }

        /// <summary>
        /// 银行
        /// </summary>
        [JsonProperty("bank_name")]
        public string BankName { get; set; }
        /// <summary>
        /// 银行账户名
        /// </summary>
        [JsonProperty("bank_account_name")]
        public string BankAccountName { get; set; }
        /// <summary>
        /// 银行账号
        /// </summary>
        [JsonProperty("bank_account")]
        public string BankAccount { get; set; }
        /// <summary>
        /// 定期名称
        /// </summary>
        [JsonProperty("top_name")]
        public string TOPName { get; set; }
        /// <summary>
        /// 定期天数
        /// </summary>
        [JsonProperty("top_day")]
        public int TOPDays { get; set; }

        /// <summary>
        /// Xendit支付状态
        /// </summary>
        public string XenditInvoiceStatusName { get; set; }
        
        /// <summary>
        /// 支付渠道名称
        /// </summary>
        public string XenditPaymentChannelName { get; set; }
        
        /// <summary>
        /// 转账状态名称
        /// </summary>
        public string XenditDisbursementStatusName { get; set; }
    }
}
