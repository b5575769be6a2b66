/*
 * Tracks one migration job as JSON: the head customer and foreign record it concerns, the old and
 * new ids, its status and type, three timestamps and a timeliness flag. No member has logic or
 * checks, so status and timestamps are not tied to each other here.
 */
using System;
using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Enums;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// 迁移记录
    /// </summary>
    [JsonObject]
    public class MigrationRecordTemplate
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }

        [JsonProperty("foreign_id")]
        public long ForeignId { get; set; }

        [JsonProperty("old_id")]
        public long OldId { get; set; }

        [JsonProperty("new_id")]
        public long NewId { get; set; }

        [JsonProperty("status")]
        public EMigrationStatus Status { get; set; }

        [JsonProperty("type")]
        public EMigrationType Type { get; set; }

        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// StartTime and FinishTime are non-nullable, so a missing key leaves DateTime.MinValue
        /// rather than null.
        /// </summary>
        [JsonProperty("start_time")]
        public DateTime StartTime { get; set; }

        [JsonProperty("finish_time")]
        public DateTime FinishTime { get; set; }

        [JsonProperty("is_timely")]
        public bool IsTimely { get; set; }
    }
}
