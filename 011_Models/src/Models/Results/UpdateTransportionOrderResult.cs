/*
 * Outcome of a transportation order update: batch number, resulting status, the added and removed
 * outer order detail ids, and the affected trade ids.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Velbetro.Shop.Transportation.ExchangeData.Enums;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Results;

[JsonObject]
public class UpdateTransportationOrderResult
{
    public string BatchNo { get; set; }

    /// <summary>
    /// 运单状态
    /// </summary>
    public ETransportationOrderStatus TransportationOrderStatus { get; set; }

    /// <summary>
    /// 新增出库单ID
    /// </summary>
    public List<long> NewOuterOrderDetailIds { get; set; } = new();

    /// <summary>
    /// 删除出库单ID
    /// </summary>
    public List<long> DelOuterOrderDetailIds { get; set; } = new();
    /// <summary>
    /// 订单ID【主要用于更新总订单的配送单数量及合计金额使用】
    /// </summary>
    public List<long> DeliveryTradeIds { get; set; } = new();
}
