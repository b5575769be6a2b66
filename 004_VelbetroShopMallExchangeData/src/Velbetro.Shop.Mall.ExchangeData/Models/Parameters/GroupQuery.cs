/*
 * Paged, sortable filter for groups by head id, agency, mall type, name and parent, with switches
 * to drop system groups and to include child groups. Type defaults to CreatedGroup rather than
 * zero, so a caller who leaves it unset still filters by that value.
 */
using System;
using ValleLia;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    public class GroupQuery : PageSort
    {
        public long HeadCId { get; set; }

        public long AgencyId { get; set; }

        public EMallType MallType { get; set; }

        public string Name { get; set; }

        public int ParentId { get; set; }

        /// <summary>
        /// 查询系统中的还是机构中的分组， 默认都查
        /// </summary>
        public EGroupType Type { get; set; } = EGroupType.CreatedGroup;

        /// <summary>
        /// 是否丢弃系统分组
        /// </summary>
        public bool IsDiscardSystemGroups { get; set; }

        /// <summary>
        /// 是否搜索本分组下的子分组
        /// </summary>
        public bool IsSearchChildGroups { get; set; }
    }
}
