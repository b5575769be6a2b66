/*
 * Base JSON shape for a stored file resource, reused by FileResourceResult, which only adds
 * group_name.
 */
using Velbetro.Shop.WX.ExchangeData.Enums;
using System;
using Newtonsoft.Json;

namespace Velbetro.Shop.WX.ExchangeData.Models.Templates
{
    [JsonObject]
    public class FileResourceTemplate
    {
        [JsonProperty("id")]
        public long Id { get; set; }
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }
        [JsonProperty("branch_c_id")]
        public long BranchCId { get; set; }
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }
        [JsonProperty("group_id")]
        public long GroupId { get; set; }
        [JsonProperty("ext_file_name")]
        public string ExtFileName { get; set; }
        [JsonProperty("src_file_name")]
        public string SrcFileName { get; set; }
        /// <summary>
        /// Newtonsoft writes this enum as its number unless a StringEnumConverter is configured. It
        /// reads either the number or the member name.
        /// </summary>
        [JsonProperty("file_type")]
        public EFileType FileType { get; set; }
        /// <summary>
        /// A double, so JSON integers and decimals both read in. This class fixes no unit.
        /// </summary>
        [JsonProperty("file_size")]
        public double FileSize { get; set; }
        [JsonProperty("title")]
        public string Title { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }
        /// <summary>
        /// Non-nullable, so a missing key leaves DateTime.MinValue.
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }
        [JsonProperty("is_del")]
        public bool IsDel { get; set; }
    }
}
