/*
 * Plain input naming a migration by head company, foreign Id, new Id, type and timeliness; unlike
 * MigrationRecordQuery it has no paging, and IsTimely is not nullable.
 */
using System;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// MigrationRecord 查询参数
    /// </summary>
    public class MigrationRecordParameter 
    {

        public long HeadCId { get; set; }
        public long ForeignId { get; set; }
        public long NewId { get; set; }
        public EMigrationType Type { get; set; }
        public bool IsTimely { get; set; }
    }
}
