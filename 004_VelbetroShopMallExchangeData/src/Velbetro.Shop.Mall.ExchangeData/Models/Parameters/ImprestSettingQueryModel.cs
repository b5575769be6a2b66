/*
 * Paged, sortable filter for imprest settings by head, branch, agency and channel ids, by name and
 * by a creation-time window; an unset DateTime is DateTime.MinValue.
 */
using System;
using ValleLia;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class ImprestSettingQueryModel : PageSort
    {
        public long HeadCId { get; set; }
        public long BranchCId { get; set; }
        public long AgencyId { get; set; }
        public long ChannelId { get; set; }
        public string Name { get; set; }
        public DateTime StartCreateTime { get; set; }
        public DateTime EndCreateTime { get; set; }
    }
}
