/*
 * Bundles a trade with its sub-orders, discount and credit totals, customer extension and delivery
 * data, and adds extension methods that total its discounts. CalculateTradeAllDiscount adds the
 * discount, full-cut and coupon amounts in Trade.TradeExpand to the sum of CalculateOrderDiscount
 * over the orders. CalculateOrderDiscount adds each order's full-cut and rebate discounts. The
 * calculation relies on the constructor having created Trade, its TradeExpand and Orders, so none
 * of these may be null when it is called.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using System.Linq;
    using Newtonsoft.Json;
    using Enums;

    /// <summary>
    /// This class has no JsonObject OptIn attribute, so AgencyName and IsDeliveredOrder, which lack
    /// JsonProperty, still serialise under their C# names.
    /// </summary>
    public class TradeAndOrders
    {
        /// <summary>
        /// Creating every nested object and list up front lets the discount methods below run on a
        /// fresh instance without null checks.
        /// </summary>
        public TradeAndOrders()
        {
            // TradeResult's own constructor creates TradeExpand, which CalculateTradeAllDiscount
            // reads directly.
            Trade = new TradeResult();
            Orders = new List<OrderResult>();
            CustomerBaseExtension = new CustomerBaseExtensions();
            OuterOrderDetailsIds = new List<long>();
        }

        /// <summary>
        /// 交易单主体
        /// </summary>
        [JsonProperty("trade")] public TradeResult Trade { get; set; }

        /// <summary>
        /// 交易的子单
        /// </summary>
        [JsonProperty("orders")] public List<OrderResult> Orders { get; set; }

        /// <summary>
        /// 总子单折扣
        /// </summary>
        [JsonProperty("order_dis")] public decimal OrderDis { get; set; }

        /// <summary>
        /// 总满减
        /// </summary>
        [JsonProperty("order_full")] public decimal OrderFull { get; set; }
        /// <summary>
        /// 总获得积分
        /// </summary>
        [JsonProperty("total_got_credits")] public int TotalGotCredits { get; set; }

        /// <summary>
        /// 总使用积分
        /// </summary>
        [JsonProperty("total_used_credits")] public int TotalUsedCredits { get; set; }

        /// <summary>
        /// 关联的订单号
        /// </summary>
        [JsonProperty("transfer_order_id")] public long TransferOrderId { get; set; }

        /// <summary>
        /// 是否是在线支付
        /// </summary>
        [JsonProperty("is_online_pay")] public bool IsOnlinePay { get; set; }

        /// <summary>
        /// 业务员名称
        /// </summary>
        [JsonProperty("sale_man")] public string SaleMan { get; set; }

        /// <summary>
        /// 可用的优惠券数量
        /// </summary>
        [JsonProperty("usable_coupon")] public int UsableCoupon { get; set; }

        /// <summary>
        /// 优惠券ID
        /// </summary>
        [JsonProperty("coupon_id")] public long CouponId { get; set; }

        /// <summary>
        /// 发货方名称
        /// </summary>
        [JsonProperty("deliver_shop_name")]
        public string DeliveryShopName { get; set; }

        /// <summary>
        /// 归属渠道/货架名称
        /// </summary>
        public string AgencyName { get; set; }

        /// <summary>
        /// 退货返回状态 
        /// 0、没有退货
        /// 1、完全退货
        /// 2、部分退货
        /// </summary>
        [JsonProperty("return_status")] public EOrderReturnStatus ReturnStatus { get; set; }

        /// <summary>
        /// 本单可以得到的积分
        /// </summary>
        [JsonProperty("credits")] public int Credits { get; set; }

        /// <summary>
        /// 下单门店名称
        /// 可以自动获取 没有设置为当前门店
        /// </summary>
        [JsonProperty("shop_typs_name")] public string ShopTypeName { get; set; }

        /// <summary>
        /// 客户扩展信息
        /// </summary>
        [JsonProperty("customer_base_extension")]
        public CustomerBaseExtensions CustomerBaseExtension { get; set; }

        /// <summary>
        /// 多个客户下单子单ID
        /// </summary>
        [JsonProperty("outer_order_details_ids")]
        public List<long> OuterOrderDetailsIds { get; set; }

        /// <summary>
        /// 订单金额
        /// </summary>
        [JsonProperty("full_total_price")]
        public decimal FullTotalPrice { get; set; }

        /// <summary>
        /// 减免总金额
        /// </summary>
        [JsonProperty("full_discount")]
        public decimal FullDiscount { get; set; }

        /// <summary>
        /// 是否已发货
        /// </summary>
        public bool IsDeliveredOrder { get; set; }
    }
    public static class TradeAndOrdersExtensions
    {
        /// <summary>
        /// 计算交易单优惠金额
        /// </summary>
        /// <returns></returns>
        public static decimal CalculateTradeAllDiscount(this TradeAndOrders trade)
        {
            // Trade-level part: discount, full-cut and coupon cut from the trade extension. For
            // example, 5 + 10 + 3 gives 18.
            decimal tradeDiscount =
                trade.Trade.TradeExpand.DisCount + trade.Trade.TradeExpand.FullCut + trade.Trade.TradeExpand.CouponCutPrice;

            // Sum over an empty Orders list is 0, so a trade with no orders returns only the
            // trade-level part. A null element in Orders throws when its fields are read.
            decimal orderDiscountAmounts = trade.Orders.Sum(o => o.CalculateOrderDiscount());
            // Example: a trade-level part of 18 plus two orders with full-cut 2 and rebate 1 each
            // (3 per order, 6 in total) returns 24. OrderDis, OrderFull and FullDiscount on this
            // class are not used in the result.
            return tradeDiscount + orderDiscountAmounts;
        }

        /// <summary>
        /// 计算订单优惠金额
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public static decimal CalculateOrderDiscount(this OrderResult order)
        {
            // Example: a full-cut of 2.50 and a rebate of 1.00 give 3.50; the sum is returned
            // without rounding.
            return order.FullcutDiscountPrice + order.RebateDiscountPrice;
        }
    }
}
