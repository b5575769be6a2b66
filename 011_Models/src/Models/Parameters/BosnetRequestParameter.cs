using System;
using System.Collections.Generic;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters;

public class BosnetRequestParameter
{
    /// <summary>
    /// 运输单号  唯一标识，不调整默认-1 ，调整默认为本系统中的ID
    /// </summary>
    public long TransportationOrderId { get; set; }
    /// <summary>
    /// 订单id	调整为：运输单的ID+虚拟单号 
    /// </summary>
    public string Id { get; set; }
    /// <summary>
    /// 订单日期
    /// </summary>
    public DateTime DeliveryOrderDate { get; set; }
    /// <summary>
    /// 送货单号    调整 为 配送人bosnet编码
    /// </summary>
    public string DriverId { get; set; }
    /// <summary>
    /// 车辆编号  调整为 车辆BOSS编码
    /// </summary>
    public string VehicleId { get; set; }

    /// <summary>
    /// 经销商  调整为经销商代码
    /// </summary>
    public string DistributorCode { get; set; }

    /// <summary>
    /// 订单类型代码
    /// </summary>
    public string OrderTypeId { get; set; }
    /// <summary>
    /// 明细
    /// </summary>
    public List<BosnetSalesOrder> SalesOrders { get; set; }
}
