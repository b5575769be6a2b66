/*
 * Query filter for dealer credit periods, inheriting PageSort, that selects by one AgencyId or an
 * AgencyIds list and by name.
 */
using System.Collections.Generic;
using ValleLia;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    public class AgencyCreditPeriodQueryParameter : PageSort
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
        /// WithNonCredit and IsApp are plain bools, so both are false unless a caller sets them.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 是否包含不使用授信的
        /// </summary>
        public bool WithNonCredit { get; set; }

        /// <summary>
        /// 是否线上接单
        /// </summary>
        public bool IsApp { get; set; }
    }
}
