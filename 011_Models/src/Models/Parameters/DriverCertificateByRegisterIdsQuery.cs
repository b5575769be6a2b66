/*
 * Paged driver certificate query that filters by lists of register ids and customer ids rather
 * than by single ids.
 */
using System.Collections.Generic;
using ValleLia;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters
{
    public class DriverCertificateByRegisterIdsQuery : PageSort
    {
        /// <summary>
        /// 注册id集合
        /// </summary>
        public List<long> RegisterIds { get; set; }
        public List<long> CustomerIds { get; set; }
    }
}
