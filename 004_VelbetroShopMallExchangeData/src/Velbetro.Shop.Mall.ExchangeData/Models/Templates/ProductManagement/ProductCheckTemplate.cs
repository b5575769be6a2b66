/*
 * A JSON-mapped review header for one product. It ties together a head company, an agency and a
 * product, and records the current review status and when the review finished.
 */
using Newtonsoft.Json;
using System;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    /// <summary>
    /// LastTime cannot be null, so an unfinished review still serializes a date; a missing value
    /// deserializes as DateTime.MinValue. Status shares its enum with the per-step detail records.
    /// </summary>
    [JsonObject]
    public class ProductCheckTemplate
    {
        /// <summary>
        /// 主键
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 总公司id
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }

        /// <summary>
        /// 审核城市ID
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        [JsonProperty("product_id")]
        public long ProductId { get; set; }

        /// <summary>
        /// 审核状态
        /// </summary>
        [JsonProperty("status")]
        public EProductCheckStatus Status { get; set; }

        /// <summary>
        /// 审核完成时间
        /// </summary>
        [JsonProperty("last_time")]
        public DateTime LastTime { get; set; }

    }
}
