/*
 * Main trade record exchanged as JSON. It holds the ids of the head company, branch, agency and
 * channel it belongs to, then buyer and trader, payment, a timestamp for each stage, the receiver
 * address, memos and delivery data, followed by bank, cash-on-delivery and Xendit-prefixed payment
 * fields. Statuses and types are plain ints, except the Xendit invoice, channel and disbursement
 * values, which are enums. Newtonsoft.Json writes these enums as numbers because no string
 * converter is attached.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    using Newtonsoft.Json;
    using System;
    using Velbetro.Shop.Mall.ExchangeData.Enums;

    [JsonObject()]
    public class TradeTemplate
    {
        /// <summary>
        /// Every id field is a long, so a key missing from the input reads back as zero rather than
        /// null.
        /// </summary>
        [JsonProperty("id")]
        public long Id { set; get; }
        /// <summary>
        /// HeadCId and BranchCId use the same head_c_id and branch_c_id keys as
        /// VoucherReleaseTemplate and VoucherAwardTemplate.
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { set; get; }
        [JsonProperty("branch_c_id")]
        public long BranchCId { set; get; }
        [JsonProperty("agency_id")]
        public long AgencyId { set; get; }
        [JsonProperty("channel_id")]
        public long ChannelId { set; get; }
        /// <summary>
        /// These five status and type fields are raw ints with no enum attached, so any integer in
        /// the JSON is accepted as is.
        /// </summary>
        [JsonProperty("source_type")]
        public int SourceType { set; get; }
        [JsonProperty("trade_status")]
        public int TradeStatus { set; get; }
        [JsonProperty("trade_pay_status")]
        public int TradePayStatus { set; get; }
        [JsonProperty("trade_sell_type")]
        public int TradeSellType { set; get; }
        [JsonProperty("trade_pay_type")]
        public int TradePayType { set; get; }
        [JsonProperty("evaluation_status")]
        public int EvaluationStatus { set; get; }
        /// <summary>
        /// Buyer and trader each arrive as an id plus a nick string, and the class stores the nick
        /// as given.
        /// </summary>
        [JsonProperty("buyer_id")]
        public long BuyerId { set; get; }
        [JsonProperty("buyer_nick")]
        public string BuyerNick { set; get; }
        [JsonProperty("trader_id")]
        public long TraderId { set; get; }
        [JsonProperty("trader_nick")]
        public string TraderNick { set; get; }
        [JsonProperty("payment_id")]
        public long PaymentId { set; get; }
        /// <summary>
        /// PaymentOutId is a string, unlike the long PaymentId, so the outside payment identifier
        /// may hold non-numeric text.
        /// </summary>
        [JsonProperty("payment_outid")]
        public string PaymentOutId { set; get; }
        [JsonProperty("payment_type")]
        public int PaymentType { set; get; }
        /// <summary>
        /// Every timestamp is a non-nullable DateTime. An absent key reads as DateTime.MinValue,
        /// while an explicit JSON null cannot be stored in these fields.
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { set; get; }
        [JsonProperty("delivery_time")]
        public DateTime DeliveryTime { set; get; }
        [JsonProperty("first_pay_time")]
        public DateTime FirstPayTime { set; get; }
        [JsonProperty("fin_pay_time")]
        public DateTime FinPayTime { set; get; }

        /// <summary>
        /// The property is named ModifyTime but binds to the last_change_time key, so code and JSON
        /// use different names for the same value.
        /// </summary>
        [JsonProperty("last_change_time")]
        public DateTime ModifyTime { set; get; }
        [JsonProperty("finished_time")]
        public DateTime FinishedTime { set; get; }
        [JsonProperty("close_time")]
        public DateTime CloseTime { set; get; }
        [JsonProperty("close_msg")]
        public string CloseMsg { set; get; }
        /// <summary>
        /// The receiver address is split into separate strings for province, city, zone, block and
        /// a free-text address line.
        /// </summary>
        [JsonProperty("receiver_name")]
        public string ReceiverName { set; get; }
        [JsonProperty("receiver_province")]
        public string ReceiverProvince { set; get; }
        [JsonProperty("receiver_city")]
        public string ReceiverCity { set; get; }
        [JsonProperty("receiver_zone")]
        public string ReceiverZone { set; get; }
        [JsonProperty("receiver_block")]
        public string ReceiverBlock { set; get; }
        [JsonProperty("receiver_address")]
        public string ReceiverAddress { set; get; }
        [JsonProperty("receiver_phone")]
        public string ReceiverPhone { set; get; }
        /// <summary>
        /// Memo and BuyerMemo are separate keys, so a general memo and the buyer's own note are
        /// kept apart.
        /// </summary>
        [JsonProperty("memo")]
        public string Memo { set; get; }
        [JsonProperty("buyer_memo")]
        public string BuyerMemo { set; get; }
        [JsonProperty("label")]
        public string Label { set; get; }
        [JsonProperty("sales_man_id")]
        public long SalesManId { set; get; }
        /// <summary>
        /// PrintCount is stored as given, and nothing here increments it.
        /// </summary>
        [JsonProperty("print_count")]
        public int PrintCount { set; get; }
        [JsonProperty("delivery_shop_id")]
        public long DeliveryShopId { set; get; }
        /// <summary>
        /// 发货批次号
        /// </summary>
        [JsonProperty("transfer_order_batchno")]
        public string TransferOrderBatchNo { get; set; }
        /// <summary>
        /// 配送人
        /// </summary>
        [JsonProperty("delivery_man")]
        public string DeliveryMan { set; get; }

        /// <summary>
        /// 是否拆分配送
        /// </summary>
        [JsonProperty("split_delivery")]
        public int SplitDelivery { set; get; }
        /// <summary>
        /// BankInfoId reads as zero when absent, like the other long ids.
        /// </summary>
        [JsonProperty("bank_info_id")]
        public long BankInfoId { set; get; }
        /// <summary>
        /// TOPId and the IsNonTOP flag below are separate fields, and nothing here keeps them
        /// consistent.
        /// </summary>
        [JsonProperty("top_id")]
        public long TOPId { set; get; }
        /// <summary>
        /// IsCOD, IsNonTOP and IsBankTransfer are independent bools. The class sets no rule between
        /// them, so more than one can be true at once.
        /// </summary>
        [JsonProperty("is_cod")]
        public bool IsCOD { set; get; }
        [JsonProperty("is_non_top")]
        public bool IsNonTOP { set; get; }
        [JsonProperty("is_bank_transfer")]
        public bool IsBankTransfer { set; get; }
        /// <summary>
        /// 虚机账号Id
        /// </summary>
        [JsonProperty("xendit_user_id")]
        public string XenditUserId { set; get; }
        /// <summary>
        /// 发票Id
        /// </summary>
        [JsonProperty("xendit_invoice_id")]
        public string XenditInvoiceId { set; get; }
        /// <summary>
        /// 虚机账号发票状态
        /// </summary>
        [JsonProperty("xendit_invoice_status")]
        public EXenditInvoicesStatus XenditInvoiceStatus { set; get; }
        /// <summary>
        /// 虚机账号支付渠道(虚账户类型)
        /// </summary>
        [JsonProperty("xendit_payment_channel")]
        public EXenditPaymentChannel XenditPaymentChannel { set; get; }
        /// <summary>
        /// 虚机账号打款Id
        /// </summary>
        [JsonProperty("xendit_disbursement_id")]
        public string XenditDisbursementId { set; get; }
        /// <summary>
        /// 电商平台支付Id
        /// </summary>
        [JsonProperty("disbursement_id")]
        public string DisbursementId { set; get; }
        /// <summary>
        /// 虚机账号打款状态
        /// </summary>
        [JsonProperty("xendit_disbursement_status")]
        public EXenditDisbursementStatus XenditDisbursementStatus { set; get; }
        /// <summary>
        /// 虚机账号失败Code
        /// </summary>
        [JsonProperty("xendit_disbursement_failure_code")]
        public string XenditDisbursementFailureCode { set; get; }
        /// <summary>
        /// 交易渠道
        /// </summary>
        [JsonProperty("transaction_payment_channel")]
        public string TransactionPaymentChannel { set; get; }
        /// <summary>
        /// 是否发送自动取消通知
        /// </summary>
        [JsonProperty("is_sent_auto_cancel_noti")]
        public bool IsSentAutoCancelNoti { set; get; }
    }
}
