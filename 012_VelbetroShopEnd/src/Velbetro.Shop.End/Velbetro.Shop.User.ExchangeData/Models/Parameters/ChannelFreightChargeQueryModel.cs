using ValleLia;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    public class ChannelFreightChargeQueryModel : PageSort
    {
        /// <summary>
        /// 经销商ID
        /// </summary>
        public long AgencyId { get; set; }

        /// <summary>
        /// 省份
        /// </summary>
        public string Province { get; set; }

        /// <summary>
        /// 城市
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// 费用计算方式
        /// </summary>
        public EChargeMode ChargeMode { get; set; }
    }
}
