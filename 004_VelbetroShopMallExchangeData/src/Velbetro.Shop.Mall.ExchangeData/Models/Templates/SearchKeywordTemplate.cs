/*
 * A JSON-mapped search keyword for one agency, with a display order, a creation time and a
 * deletion flag.
 */
using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    /// <summary>
    /// The wire key "order" is distinct from any SQL keyword only because it is a JSON name here.
    /// Order is an int with no uniqueness rule, so two keywords can share a position, and any
    /// ordering among ties is left to the consumer.
    /// </summary>
    [JsonObject]
    public class SearchKeywordTemplate
    {
        /// <summary>
        /// 主键
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }
       

        /// <summary>
        /// 公司ID
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }

        /// <summary>
        /// 关键字
        /// </summary>
        [JsonProperty("keyword")]
        public string Keyword { get; set; }

        /// <summary>
        /// 顺序
        /// </summary>
        [JsonProperty("order")]
        public int Order { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        [JsonProperty("is_del")]
        public bool IsDel { get; set; }

    }
}
