/*
 * Extends the inherited order-product fields with data for three promotion kinds (discount, rebate
 * and gift), each with an id, a name and start and end DateTime values. Every DateTime has a
 * read-only string twin that prints the value, or "--" when it still holds DateTime.MinValue, the
 * default of an unassigned DateTime. Gifts are kept both as a list of OrderGiftResult name and
 * quantity pairs and as one GiftInfo string, and nothing keeps the two in step. TradeIdString
 * shows the inherited TradeId zero-padded.
 */
using System;
using System.Collections.Generic;
using Velbetro.Shop.Analysis.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Results
{
    /// <summary>
    /// 订单促销政策结果集
    /// </summary>
    public class OrderPromotionResult : OrderProductTemplate
    {
        /// <summary>
        /// 订单商品优惠促销ID
        /// </summary>
        public long DiscountPromotionId { get; set; }
        /// <summary>
        /// 订单商品优惠促销名
        /// </summary>
        public string DiscountPromotionName { get; set; }
        /// <summary>
        /// 订单商品优惠促销开始时间
        /// </summary>
        public DateTime DiscountPromotionStartTime { get; set; }
        /// <summary>
        /// 订单商品优惠促销开始时间
        /// </summary>
        public string DiscountPromotionStartTimeStr
        {
            // Computed on each read from DiscountPromotionStartTime, so it always follows the
            // current value and has no setter of its own.
            get
            {
                // An order without this promotion leaves the DateTime at MinValue, so the check
                // turns it into a placeholder instead of a year-0001 date; a date that really is
                // MinValue is shown the same way.
                if (DiscountPromotionStartTime != DateTime.MinValue)
                    return DiscountPromotionStartTime.ToString();
                return "--";
            }
        }
        /// <summary>
        /// 订单商品优惠促销结束时间
        /// </summary>
        public DateTime DiscountPromotionEndTime { get; set; }
        /// <summary>
        /// 订单商品优惠促销结束时间
        /// </summary>
        public string DiscountPromotionEndTimeStr
        {
            get
            {
                // ToString() without a format uses the current culture, so the same end time can
                // print differently under different culture settings.
                if (DiscountPromotionEndTime != DateTime.MinValue)
                    return DiscountPromotionEndTime.ToString();
                return "--";
            }
        }
        /// <summary>
        /// 订单返利促销ID
        /// </summary>
        public long RebatePromotionId { get; set; }
        /// <summary>
        /// 订单返利促销名
        /// </summary>
        public string RebatePromotionName { get; set; }
        /// <summary>
        /// 订单返利促销开始时间
        /// </summary>
        public DateTime RebatePromotionStartTime { get; set; }
        /// <summary>
        /// 订单返利促销开始时间
        /// </summary>
        public string RebatePromotionStartTimeStr
        {
            get
            {
                // The rebate and gift views repeat this MinValue-to-"--" rule; a change to the
                // placeholder must be made in all six getters.
                if (RebatePromotionStartTime != DateTime.MinValue)
                    return RebatePromotionStartTime.ToString();
                return "--";
            }
        }
        /// <summary>
        /// 订单返利促销结束时间
        /// </summary>
        public DateTime RebatePromotionEndTime { get; set; }
        /// <summary>
        /// 订单返利促销结束时间
        /// </summary>
        public string RebatePromotionEndTimeStr
        {
            get
            {
                if (RebatePromotionEndTime != DateTime.MinValue)
                    return RebatePromotionEndTime.ToString();
                return "--";
            }
        }
        /// <summary>
        /// 订单赠品促销ID
        /// </summary>
        public long GiftPromotionId { get; set; }
        /// <summary>
        /// 订单赠品促销详情ID
        /// </summary>
        public long GiftPromotionDetailId { get; set; }
        /// <summary>
        /// 订单赠品促销名
        /// </summary>
        public string GiftPromotionName { get; set; }
        /// <summary>
        /// 订单赠品促销开始时间
        /// </summary>
        public DateTime GiftPromotionStartTime { get; set; }
        /// <summary>
        /// 订单赠品促销开始时间
        /// </summary>
        public string GiftPromotionStartTimeStr
        {
            get
            {
                if (GiftPromotionStartTime != DateTime.MinValue)
                    return GiftPromotionStartTime.ToString();
                return "--";
            }
        }
        /// <summary>
        /// 订单赠品促销结束时间
        /// </summary>
        public DateTime GiftPromotionEndTime { get; set; }
        /// <summary>
        /// 订单赠品促销结束时间
        /// </summary>
        public string GiftPromotionEndTimeStr
        {
            get
            {
                if (GiftPromotionEndTime != DateTime.MinValue)
                    return GiftPromotionEndTime.ToString();
                return "--";
            }
        }
        /// <summary>
        /// 经销商名称
        /// </summary>
        public string AgencyName { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateOrderTime { get; set; }
        /// <summary>
        /// 赠品
        /// </summary>
        public List<OrderGiftResult> Gifts { get; set; }
        /// <summary>
        /// 赠送商品(Name * Number;Name * Number)
        /// </summary>
        public string GiftInfo { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        public string TradeIdString
        {
            // The "d8" format pads TradeId with leading zeros to at least eight digits: 1234
            // becomes "00001234", a nine-digit id prints unpadded, and -5 becomes "-00000005".
            get
            {
                return this.TradeId.ToString("d8");
            }
            // The setter discards its value, so assigning TradeIdString never changes the text;
            // only TradeId does.
            set { }
        }
        /// <summary>
        /// 返利优惠金额
        /// </summary>
        public decimal RebateDiscountPrice { get; set; }
        /// <summary>
        /// 满减优惠金额
        /// </summary>
        public decimal FullcutDiscountPrice { get; set; }
    }
    /// <summary>
    /// 订单赠品结果集
    /// </summary>
    public class OrderGiftResult
    {
        /// <summary>
        /// 赠品名称
        /// </summary>
        public string GiftName { get; set; }
        /// <summary>
        /// 赠品数量
        /// </summary>
        public int GiftQuantity { get; set; }
    }
}
