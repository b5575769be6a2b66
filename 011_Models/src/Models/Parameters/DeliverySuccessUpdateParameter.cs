using System.Collections.Generic;
using Velbetro.Shop.Base;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters;

public class DeliverySuccessUpdateParameter
{
    /// <summary>
    /// 系统类型
    /// <see cref="SystemIdEnum"/>
    /// </summary>
    public SystemIdEnum SystemId { get; set; }
    /// <summary>
    /// 出库单详情ID集合
    /// </summary>
    public List<long> OuterOrderDetailsIds { get; set; }

    /// <summary>
    /// Head cid
    /// <see cref="HeadCId"/>
    /// </summary>
    public long HeadCId { get; set; }
    /// <summary>
    /// <see cref="BranchCId"/>
    /// </summary>
    public long BranchCId { get; set; }
    /// <summary>
    /// 业务员Id
    /// </summary>
    public long SalemanId { get; set; }
    /// <summary>
    /// 购买人姓名/昵称
    /// </summary>
    public string CusName { get; set; }

    /// <summary>
    /// <see cref="AgencyId"/>
    /// </summary>
    public long AgencyId { get; set; }

    /// <summary>
    /// <see cref="BuyerId"/>
    /// </summary>
    public long BuyerId { get; set; }
    /// <summary>
    /// 代理商名称
    /// </summary>
    public string AgencyName { get; set; }
    /// <summary>
    /// 订单ID
    /// </summary>
    public long TradeId { get; set; }
    /// <summary>
    /// 送达凭证ID，半角逗号分割
    /// </summary>
    public string ProofOfDeliveryImgIds { get; set; }
}
