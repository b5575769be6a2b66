/*
 * Extra figures for a trade, joined to it through TradeId: price components, counts, promotion
 * detail ids, credits, a delivery memo with two image ids, the coupon cut and a helper buyer id.
 * The class stores each figure as given and computes no total from the others.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    using Newtonsoft.Json;

    [JsonObject()]
    public class TradeExpandTemplate
    {
        [JsonProperty("id")]
        public long Id { set; get; }
        [JsonProperty("trade_id")]
        public long TradeId { set; get; }
        /// <summary>
        /// Each price or fee below is an independent decimal, and no relation between them, such as
        /// a total being the sum of its parts, is enforced here.
        /// </summary>
        [JsonProperty("goods_price")]
        public decimal GoodsPrice { set; get; }
        [JsonProperty("delivery_price")]
        public decimal DeliveryPrice { set; get; }
        [JsonProperty("prepay_price")]
        public decimal PrePayPrice { set; get; }
        [JsonProperty("discount")]
        public decimal DisCount { set; get; }
        [JsonProperty("full_cut")]
        public decimal FullCut { set; get; }
        [JsonProperty("total_price")]
        public decimal TotalPrice { set; get; }
        [JsonProperty("purchase_price")]
        public decimal PurchasePrice { set; get; }
        [JsonProperty("payable_price")]
        public decimal PayablePrice { set; get; }
        [JsonProperty("sub_total")]
        public decimal SubTotal { set; get; }
        [JsonProperty("discount_by_fee_configurations")]
        public decimal DiscountByFeeConfigurations { set; get; }
        [JsonProperty("admin_fee")]
        public decimal AdminFee { set; get; }
        [JsonProperty("product_count")]
        public int ProductCount { set; get; }
        /// <summary>
        /// DeliveryCount is a double while ProductCount is an int, so delivery quantities can be
        /// fractional.
        /// </summary>
        [JsonProperty("delivery_count")]
        public double DeliveryCount { set; get; }
        /// <summary>
        /// Gift promotion detail ids come packed into one string, while the full-cut and discount
        /// detail ids are single longs that read as zero when absent.
        /// </summary>
        [JsonProperty("gift_prom_detail_ids")]
        public string GiftPromDetailIds { set; get; }
        [JsonProperty("fullcut_prom_detail_id")]
        public long FullCutPromDetailId { set; get; }
        [JsonProperty("discount_prom_detail_id")]
        public long DisCountPromDetailId { set; get; }
        /// <summary>
        /// TradeCreditsPP is a double, unlike the decimal money fields.
        /// </summary>
        [JsonProperty("trade_credits_pp")]
        public double TradeCreditsPP { set; get; }
        [JsonProperty("deliver_memo")]
        public string DeliverMemo { set; get; }
        /// <summary>
        /// Both memo images are referenced by long id rather than by URL.
        /// </summary>
        [JsonProperty("deliver_memo_f_img")]
        public long DeliverMemoFImg { set; get; }
        [JsonProperty("deliver_memo_s_img")]
        public long DeliverMemoSImg { set; get; }
        [JsonProperty("coupon_cut_price")]
        public decimal CouponCutPrice { set; get; }
        [JsonProperty("transaction_price")]
        public decimal TransactionPrice { set; get; }
        [JsonProperty("help_buy_cus_id")]
        public long HelpBuyCusId { set; get; }
        [JsonProperty("additional_fee")]
        public decimal AdditionalFee { set; get; }
    }
}
