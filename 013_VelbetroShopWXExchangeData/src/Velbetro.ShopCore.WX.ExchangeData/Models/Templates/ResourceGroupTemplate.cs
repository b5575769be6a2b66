/*
 * Maps a named resource group under the HeadCId, BranchCId and AgencyId ids. The file and news
 * templates carry a GroupId field.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.WX.ExchangeData.Models.Templates
{
    [JsonObject]
    public class ResourceGroupTemplate
    {
        [JsonProperty("id")]
        public long Id { get; set; }
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }
        [JsonProperty("branch_c_id")]
        public long BranchCId { get; set; }
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("remark")]
        public string Remark { get; set; }
        /// <summary>
        /// Only carried as a flag, and nothing here filters on it.
        /// </summary>
        [JsonProperty("is_del")]
        public bool IsDel { get; set; }
    }
}
