using System;
using System.Collections.Generic;
using ValleLia;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters;

public class OuterOrderQuery : PageSort
{
    /// <summary>
    /// 代理商ID
    /// </summary>
    public long AgencyId { get; set; }
    /// <summary>
    /// 配送店Id
    /// </summary>
    public long DeliveryShopId { get; set; }

    /// <summary>
    /// 订单ID
    /// </summary>
    public long TradeId { get; set; }

    /// <summary>
    /// 购买人ID
    /// </summary>
    public long BuyerId { get; set; }

    /// <summary>
    /// 订单状态
    /// </summary>
    public int TradeStatus { get; set; }

    /// <summary>
    /// 购买人平台用户昵称
    /// </summary>
    public string BuyerNick { get; set; }

    /// <summary>
    /// 购买人姓名
    /// </summary>
    public string BuyerName { get; set; }

    /// <summary>
    /// 手机
    /// </summary>
    public string BuyerMobile { get; set; }

    /// <summary>
    /// 收件人收货地址 详细地址
    /// </summary>
    public string Address { get; set; }

    /// <summary>
    /// 客户备注
    /// </summary>
    public string BuyerRemark { get; set; }
    /// <summary>
    /// 销售备注
    /// 一线订单需要销售人员填写备注 赠送产品的备注可以在此处填写。
    /// </summary>
    public string SaleRemark { get; set; }
    /// <summary>
    /// 查询开始日期
    /// </summary>
    public DateTime CreateStartTime { get; set; }
    /// <summary>
    /// 查询结束日期
    /// </summary>
    public DateTime CreateEndTime { get; set; }
    /// <summary>
    /// 除外配送单产品Id
    /// </summary>
    public List<long> ExceptDetailIds { get; set; }
    /// <summary>
    /// 仓库Id
    /// </summary>
    public long WarehouseId { get; set; }
    /// <summary>
    /// 产品或规则Sku名称
    /// </summary>
    public string ProOrSkuName { get; set; }

    /// <summary>
    /// 查询已完成订单
    /// </summary>
    public bool GetComplted { get; set; }
    /// <summary>
    /// 查询关闭订单
    /// </summary>
    public bool GetClosed { get; set; }

    /// <summary>
    /// 查询已完成且没有生成配送运输单的订单
    /// </summary>
    public bool GetAll { get; set; }
}
