using System;
using System.Collections.Generic;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters;

public class BosnetSalesOrder
{
    /// <summary>
    /// 销售单号（这个单号最好将订单号和购物车id相结合）	调整：外部订单的数据库主键ID+_+序列号
    /// </summary>
    public string SalesOrderId { get; set; }
    /// <summary>
    /// 销售单日期
    /// </summary>
    public DateTime SalesOrderDate { get; set; }
    /// <summary>
    /// 客户  调整为 客户boss编号
    /// </summary>
    public string CustomerId { get; set; }
    /// <summary>
    /// 业务员
    /// </summary>
    public string SalesManId { get; set; }
    /// <summary>
    /// 优惠券抵扣金额  总优惠金额  的 本次出库订单金额占比
    /// </summary>
    public decimal VoucherAmount { get; set; }
    /// <summary>
    /// 订单满减金额  （满减总金额 的 本次出库订单占比）
    /// </summary>
    public decimal PromoOnAmount { get; set; }
    /// <summary>
    /// 明细
    /// </summary>
    public List<BosnetSalesOrderItem> SalesOrderItems { get; set; }
}
