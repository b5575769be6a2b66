/*
 * Transportation order input that extends the template with referenced detail ids, full detail
 * models used for audit, a flag for restoring the final price at creation, and a route.
 */
using System.Collections.Generic;
using Velbetro.Shop.Transportation.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters;

public class TransportationOrderParameter : TransportationOrderTemplate
{
    /// <summary>
    /// Details given only by id here, as opposed to the full models in OuterOrderDetails.
    /// </summary>
    public List<long> OuterOrderDetailIds { get; set; }
    /// <summary>
    /// 出库单，审核用
    /// </summary>
    public List<OuterOrderDetailParameter> OuterOrderDetails { get; set; }
    /// <summary>
    /// 是否需要执行创建运输单时还原订单的最终价格
    /// </summary>
    public bool FallBackToInit { get; set; }
    /// <summary>
    /// 路线
    /// </summary>
    public TransportationOrderPathsParameter Path { get; set; }
}
