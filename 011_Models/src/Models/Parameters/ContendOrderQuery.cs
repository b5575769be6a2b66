using ValleLia;
using Velbetro.Shop.Transportation.ExchangeData.Enums;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters;

public class ContendOrderQuery : PageSort
{
    /// <summary>
    /// 代理商ID
    /// </summary>
    public long AgencyId { get; set; }
    /// <summary>
    /// 运单ID
    /// </summary>
    public long TransportationOrderId { get; set; }

    /// <summary>
    /// 配送人ID
    /// </summary>
    public long DriverId { get; set; }
    /// <summary>
    /// 抢单状态
    /// <see cref="EContendOrderStatus"/>
    /// </summary>
    public EContendOrderStatus Status { get; set; }
    /// <summary>
    /// 车辆ID
    /// </summary>
    public long VehicleId { get; set; }
}
