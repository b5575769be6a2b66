/*
 * Maps one news resource item and serves as the base of NewsResourceResult.
 */
using Velbetro.Shop.WX.ExchangeData.Enums;
using System;
using Newtonsoft.Json;

namespace Velbetro.Shop.WX.ExchangeData.Models.Templates
{
    [JsonObject]
    public class NewsResourceTemplate
    {
        [JsonProperty("id")]
        public long Id { get; set; }
        /// <summary>
        /// A plain long from pid that nothing here resolves to another item. A missing key gives 0.
        /// </summary>
        [JsonProperty("pid")]
        public long Pid { get; set; }
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }
        [JsonProperty("branch_c_id")]
        public long BranchCId { get; set; }
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }
        [JsonProperty("group_id")]
        public long GroupId { get; set; }
        [JsonProperty("file_id")]
        public long FileId { get; set; }
        [JsonProperty("title")]
        public string Title { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }
        /// <summary>
        /// Newtonsoft reads this enum from a number or a member name and writes the number by
        /// default.
        /// </summary>
        [JsonProperty("content_type")]
        public ENewsContentType ContentType { get; set; }
        [JsonProperty("content")]
        public string Content { get; set; }
        [JsonProperty("author")]
        public string Author { get; set; }
        [JsonProperty("original_link")]
        public string OriginalLink { get; set; }
        /// <summary>
        /// An int stored as given, and nothing in this class orders items by it.
        /// </summary>
        [JsonProperty("sequence")]
        public int Sequence { get; set; }
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// Carried as delivered, and nothing here increments it.
        /// </summary>
        [JsonProperty("view_count")]
        public int ViewCount { get; set; }
        [JsonProperty("is_del")]
        public bool IsDel { get; set; }
    }
}
