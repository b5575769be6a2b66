/*
 * Paged, sortable filter for migration records that inherits paging and sorting from PageSort and
 * adds Id, status, type and creation-time criteria.
 */
using System;
using System.Collections.Generic;
using ValleLia;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    ///  MigrationRecord 查询模型
    /// </summary>
    public class MigrationRecordQuery : PageSort
    {
        /// <summary>
        /// 业务总公司Id， 等于0时，查询所有数据
        /// </summary>
        public long HeadCId { get; set; }
        public long ForeignId { get; set; }
        public long OldId { get; set; }
        public long NewId { get; set; }
        public EMigrationStatus Status { get; set; }
        public EMigrationType Type { get; set; }
        public List<EMigrationType> Types { get; set; }
        public DateTime CreateTimeB { get; set; }
        public DateTime CreateTimeE { get; set; }
        /// <summary>
        /// Nullable here, unlike the plain bool IsTimely in MigrationRecordParameter, so a query
        /// can leave it unset.
        /// </summary>
        public bool? IsTimely { get; set; }
    }
}
