/*
 * Paged query filter for dealer pay types that selects by one AgencyId, an AgencyIds list, or a
 * PayType held as a plain int rather than an enum.
 */
using System.Collections.Generic;
using ValleLia;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    public class AgencyPayTypeQueryParameter : PageSort
    {
        /// <summary>
        /// 经销商ID集合
        /// </summary>
        public List<long> AgencyIds { get; set; }
        /// <summary>
        /// 经销商Id
        /// </summary>
        public long AgencyId { get; set; }
        /// <summary>
        /// 支付方式
        /// </summary>
        public int PayType { get; set; }
    }
}
