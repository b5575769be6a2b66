namespace Velbetro.Shop.MobileApp.Modles
{
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using Velbetro.Shop.Mall.ExchangeData.Enums;
    using Velbetro.Shop.Mall.ExchangeData.Models.Results;

    /// <summary>
    /// 交易与订单集合信息.
    /// </summary>
    public class TradeAndOrdersInfo
    {
        /// <summary>
        /// Gets or sets the trade.
        /// </summary>
        public Trade Trade { get; set; }

        /// <summary>
        /// Gets or sets the orders.
        /// </summary>
        public List<Order> Orders { get; set; }
    }

    /// <summary>
    /// 交易信息.
    /// </summary>
    public class Trade
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets the trade status.
        /// </summary>
        [JsonProperty("trade_status")]
        public int TradeStatus { get; set; }

        /// <summary>
        /// Gets or sets the name of the receiver.
        /// </summary>
        [JsonProperty("receiver_name")]
        public string ReceiverName { get; set; }

        /// <summary>
        /// Gets or sets the receiver phone.
        /// </summary>
        [JsonProperty("receiver_phone")]
        public string ReceiverPhone { get; set; }

        /// <summary>
        /// Gets or sets the receiver province.
        /// </summary>
        [JsonProperty("receiver_province")]
        public string ReceiverProvince { get; set; }

        /// <summary>
        /// Gets or sets the receiver city.
        /// </summary>
        [JsonProperty("receiver_city")]
        public string ReceiverCity { get; set; }

        /// <summary>
        /// Gets or sets the receiver zone.
        /// </summary>
        public string ReceiverZone { get; set; }

        /// <summary>
        /// Gets or sets the receiver block.
        /// </summary>
        [JsonProperty("receiver_block")]
        public string ReceiverBlock { get; set; }

        /// <summary>
        /// Gets or sets the receiver address.
        /// </summary>
        [JsonProperty("receiver_address")]
        public string ReceiverAddress { get; set; }

        /// <summary>
        /// Gets or sets the create time.
        /// </summary>
        [JsonProperty("create_time")]
        public System.DateTime CreateTime { get; set; }

        /// <summary>
        /// Gets or sets the total count desc.
        /// </summary>
        [JsonProperty("total_count_desc")]
        public string TotalCountDesc { get; set; }

        /// <summary>
        /// Gets or sets the total cost points desc.
        /// </summary>
        [JsonProperty("total_cost_points_desc")]
        public string TotalCostPointsDesc { get; set; }

        /// <summary>
        /// Gets or sets the total price desc.
        /// </summary>
        [JsonProperty("total_price_desc")]
        public string TotalPriceDesc { get; set; }

        /// <summary>
        /// Gets or sets the total should pay price.
        /// </summary>
        [JsonProperty("total_should_pay_price")]
        public decimal TotalShouldPayPrice { get; set; }

        /// <summary>
        /// Gets or sets the total count.
        /// </summary>
        public int TotalCount { get; set; }

        /// <summary>
        /// Gets or sets the total price.
        /// </summary>
        public decimal TotalPrice { get; set; }

        /// <summary>
        /// Gets or sets the delivery price.
        /// </summary>
        public decimal DeliveryPrice { get; set; }

        /// <summary>
        /// Gets or sets the total cost points.
        /// </summary>
        public int TotalCostPoints { get; set; }

        /// <summary>
        /// Gets or sets the total get points.
        /// </summary>
        public int TotalGetPoints { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is be payed.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is be payed; otherwise, <c>false</c>.
        /// </value>
        public bool IsBePayed { get; set; }

        /// <summary>
        /// Gets or sets the total discount.
        /// </summary>
        /// <value>
        /// The order total discount.
        /// </value>
        public decimal OrderTotalDiscount { get; set; }

        /// <summary>
        /// Gets or sets the order total money off.
        /// </summary>
        /// <value>
        /// The order total money off.
        /// </value>
        public decimal OrderTotalMoneyOff { get; set; }

        /// <summary>
        /// Gets or sets the trade total discount.
        /// </summary>
        /// <value>
        /// The trade total discount.
        /// </value>
        public decimal TradeTotalDiscount { get; set; }

        /// <summary>
        /// Gets or sets the balance payment.
        /// </summary>
        /// <value>
        /// The balance payment.
        /// </value>
        public decimal BalancePayment { get; set; }

        /// <summary>
        /// Gets or sets the trade total money off.
        /// </summary>
        /// <value>
        /// The trade total money off.
        /// </value>
        public decimal TradeTotalMoneyOff { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is has order discount promotion.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is has order discount promotion; otherwise, <c>false</c>.
        /// </value>
        public bool IsHasOrderDiscountPromotion =>
            OrderTotalDiscount > decimal.Zero;

        /// <summary>
        /// Gets a value indicating whether this instance is has order money off promotion.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is has order money off promotion; otherwise, <c>false</c>.
        /// </value>
        public bool IsHasOrderMoneyOffPromotion =>
            OrderTotalMoneyOff > decimal.Zero;

        /// <summary>
        /// Gets a value indicating whether this instance is has order promotion.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is has order promotion; otherwise, <c>false</c>.
        /// </value>
        public bool IsHasOrderPromotion =>
            OrderTotalDiscount > decimal.Zero ||
            OrderTotalMoneyOff > decimal.Zero;

        /// <summary>
        /// Gets a value indicating whether this instance is has trade promotion.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is has trade promotion; otherwise, <c>false</c>.
        /// </value>
        public bool IsHasTradePromotion =>
            TradeTotalDiscount > decimal.Zero ||
            TradeTotalMoneyOff > decimal.Zero;

        /// <summary>
        /// Gets a value indicating whether this instance is has trade discount promotion.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is has trade discount promotion; otherwise, <c>false</c>.
        /// </value>
        public bool IsHasTradeDiscountPromotion =>
            TradeTotalDiscount > decimal.Zero;

        /// <summary>
        /// Gets a value indicating whether this instance is has trade money off promotion.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is has trade money off promotion; otherwise, <c>false</c>.
        /// </value>
        public bool IsHasTradeMoneyOffPromotion =>
            TradeTotalMoneyOff > decimal.Zero;

        /// <summary>
        /// Gets a value indicating whether this instance is has cost points.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is has cost points; otherwise, <c>false</c>.
        /// </value>
        public bool IsHasCostPoints =>
            TotalCostPoints > 0;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is delivered.
        /// 是否已经配送.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is delivered; otherwise, <c>false</c>.
        /// </value>
        public bool IsDelivered { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is can be evaluated.
        /// 能否评价.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is can be evaluated; otherwise, <c>false</c>.
        /// </value>
        public bool IsCanBeEvaluated { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is has order balance payment.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is has order balance payment; otherwise, <c>false</c>.
        /// </value>
        public bool IsHasBalancePayment =>
            BalancePayment > decimal.Zero;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is credits.
        /// 是否使用授信额度支付.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is credits; otherwise, <c>false</c>.
        /// </value>
        public bool IsCredits { get; set; }

        /// <summary>
        /// Gets or sets the used credits.
        /// 使用授信额度的数目.
        /// </summary>
        /// <value>
        /// The credits.
        /// </value>
        public int Credits { get; set; }

        #region 售后单

        /// <summary>
        /// Gets or sets the product count.
        /// 商品总数.
        /// </summary>
        /// <value>
        /// The product count.
        /// </value>
        public int ProductCount { get; set; }

        /// <summary>
        /// Gets or sets the product total price.
        /// 商品总计.
        /// </summary>
        /// <value>
        /// The product total price.
        /// </value>
        public decimal ProductTotalPrice { get; set; }

        /// <summary>
        /// Gets or sets the total discount.
        /// 优惠金额.
        /// </summary>
        /// <value>
        /// The total discount.
        /// </value>
        public decimal TotalDiscount { get; set; }

        /// <summary>
        /// Gets or sets the discount after total.
        /// 优惠后价格.
        /// </summary>
        /// <value>
        /// The discount after total.
        /// </value>
        public decimal DiscountAfterTotal { get; set; }

        #endregion
    }

    /// <summary>
    /// 订单项.
    /// </summary>
    public class Order
    {
        /// <summary>
        /// Gets or sets the image URL.
        /// </summary>
        /// <value>
        /// The image URL.
        /// </value>
        [JsonProperty("image_url")]
        public string ImageUrl { get; set; }

        /// <summary>
        /// Gets or sets the name of the product.
        /// </summary>
        /// <value>
        /// The name of the product.
        /// </value>
        [JsonProperty("product_name")]
        public string ProductName { get; set; }

        /// <summary>
        /// Gets or sets the name of the sku.
        /// </summary>
        /// <value>
        /// The name of the sku.
        /// </value>
        [JsonProperty("sku_name")]
        public string SkuName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is has composite products.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is has composite products; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty("is_has_composite_products")]
        public bool IsHasCompositeProducts { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is gift.
        /// 是否是赠品.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is gift; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty("is_gift")]
        public bool IsGift { get; set; }

        /// <summary>
        /// Gets or sets the order composite products.
        /// </summary>
        /// <value>
        /// The order composite products.
        /// </value>
        [JsonProperty("order_composite_products")]
        public List<OrderCompositeProductResult> OrderCompositeProducts { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is user points.
        /// 是否可以使用积分.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is user points; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty("is_user_points")]
        public bool IsUserPoints { get; set; }

        /// <summary>
        /// Gets or sets the final price.
        /// 最终价格.
        /// </summary>
        /// <value>
        /// The final price.
        /// </value>
        [JsonProperty("final_price")]
        public decimal FinalPrice { get; set; }

        /// <summary>
        /// Gets or sets the product count.
        /// 商品数量.
        /// </summary>
        /// <value>
        /// The product count.
        /// </value>
        [JsonProperty("product_count")]
        public int ProductCount { get; set; }

        /// <summary>
        /// Gets or sets the total get ponts.
        /// 总共获取的积分.
        /// </summary>
        /// <value>
        /// The total get ponts.
        /// </value>
        [JsonProperty("total_get_ponts")]
        public int TotalGetPonts { get; set; }

        /// <summary>
        /// Gets or sets the used credits.
        /// 已使用的授信额度.
        /// </summary>
        /// <value>
        /// The used credits.
        /// </value>
        [JsonProperty("used_credits")]
        public int UsedCredits { get; set; }

        /// <summary>
        /// Gets or sets the total used credits.
        /// </summary>
        /// <value>
        /// The total used credits.
        /// </value>
        public int TotalUsedCredits { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is get points.
        /// 是否已经获得了积分.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is get points; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty("is_get_points")]
        public bool IsGetPoints { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is has promotion.
        /// 是否有优惠活动.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is has promotion; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty("is_has_promotion")]
        public bool IsHasPromotion { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is has money off promotion.
        /// 是否有降价优惠活动.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is has money off promotion; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty("is_has_money_off_promotion")]
        public bool IsHasMoneyOffPromotion { get; set; }

        /// <summary>
        /// Gets or sets the fullcut discount price.
        /// </summary>
        /// <value>
        /// The fullcut discount price.
        /// </value>
        [JsonProperty("full_cut_discount_price")]
        public decimal FullcutDiscountPrice { get; set; }

        /// <summary>
        /// Gets or sets the rebate discount price.
        /// 优惠后单价.
        /// </summary>
        /// <value>
        /// The rebate discount price.
        /// </value>
        [JsonProperty("rebate_discount_price")]
        public decimal RebateDiscountPrice { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is last index.
        /// 是否是最后一项数据.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is last index; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty("is_last_index")]
        public bool IsLastIndex { get; set; }

        /// <summary>
        /// Gets or sets the sku price.
        /// sku价格.
        /// </summary>
        /// <value>
        /// The sku price.
        /// </value>
        [JsonProperty("sku_price")]
        public decimal SkuPrice { get; set; }

        /// <summary>
        /// Gets or sets the miao sha price.
        /// 秒杀价格.
        /// </summary>
        /// <value>
        /// The miao sha price.
        /// </value>
        [JsonProperty("miao_sha_price")]
        public decimal MiaoShaPrice { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is miao sha.
        /// 是否是秒杀productsku.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is miao sha; otherwise, <c>false</c>.
        /// </value>
        public bool IsMiaoSha { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is sku.
        /// 是否是SKUproductsku.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is sku; otherwise, <c>false</c>.
        /// </value>
        public bool IsSku { get; set; }
    }
}
