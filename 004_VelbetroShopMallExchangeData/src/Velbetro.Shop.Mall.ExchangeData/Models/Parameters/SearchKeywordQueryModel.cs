/*
 * Paged, sortable query for search keywords, filtered by the owner id, the keyword text and a
 * creation time window.
 */
using System;
using ValleLia;
using Velbetro.Shop.Mall.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class SearchKeywordQueryModel : PageSort
    {
        /// <summary>
        /// Defaults to 0 when the caller does not supply it.
        /// </summary>
        public long AgencyId { get; set; }
        public string Keyword { get; set; }
        /// <summary>
        /// 创建开始时间
        /// </summary>
        public DateTime CreateStartTime { get; set; }

        /// <summary>
        /// 创建结束时间
        /// </summary>
        public DateTime CreateEndTime { get; set; }
        
    }
}
