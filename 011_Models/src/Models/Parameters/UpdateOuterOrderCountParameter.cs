/*
 * Count-change request for one trade: UpdateType picks between applying differences (1) and
 * setting counts (2). It also carries the owning system, the prepaid, total and goods prices, and
 * one entry per changed detail.
 */
using System.Collections.Generic;
using Velbetro.Shop.Base;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters
{
    public class UpdateOuterOrderCountParameter
    {
        public long TradeId { get; set; }
        /// <summary>
        /// 更新类型
        /// (1)修改增减(DifferenceProductCount)
        /// (2)修改(Count)
        /// </summary>
        public int UpdateType { get; set; }
        /// <summary>
        /// The system that owns the trade, one of the SystemIdEnum values.
        /// </summary>
        public SystemIdEnum SystemId { get; set; }
        /// <summary>
        /// 使用预支付银行数值
        /// </summary>
        public decimal PrepayPrice { get; set; }
        /// <summary>
        /// 订单总金额
        /// </summary>
        public decimal TotalPrice { get; set; }
        /// <summary>
        /// 商品总金额
        /// </summary>
        public decimal GoodsPrice { get; set; }
        /// <summary>
        /// Each entry finds its detail by OrderId, product code and warehouse, and gives the new
        /// count, volume and price.
        /// </summary>
        public List<UpdateOuterOrderDetailCountParameter> Details { get; set; }
    }
}
