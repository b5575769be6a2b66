/*
 * Query filter for dealer bank accounts, inheriting PageSort, that selects by one AgencyId or an
 * AgencyIds list and by bank and name text.
 */
using System.Collections.Generic;
using ValleLia;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 经销商开户银行账户查询模型
    /// </summary>
    public class AgencyBankAccountQueryParameter : PageSort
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
        /// 开户银行
        /// </summary>
        public string Bank { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// IsDisbursement and IsDefault are plain bools, so an unset flag reads as false and cannot
        /// be told apart from an explicit false.
        /// </summary>
        public bool IsDisbursement { get; set; }

        public bool IsDefault { get; set; }
    }
}
