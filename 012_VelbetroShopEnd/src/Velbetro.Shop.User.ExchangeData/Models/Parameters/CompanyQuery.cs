/*
 * Paged, sortable company filter built on PageSort, with parent Id, name, SpaId and status
 * criteria.
 */
using ValleLia;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 商户表查询Model
    /// </summary>
    public class CompanyQuery: PageSort
    {
        /// <summary>
        /// This backing field makes Status start as Normal, so a new query reports Normal until
        /// Status is set.
        /// </summary>
        private ECompanyStatus _status = ECompanyStatus.Normal;

        /// <inheritdoc/>
        public long ParentId { get; set; }

        /// <inheritdoc/>
        public string Name { get; set; }
 
        /// <inheritdoc/>
        public string SpaId { get; set; } = null;

        /// <inheritdoc/>
        public ECompanyStatus Status { get => _status; set => _status = value; }
    }
}
