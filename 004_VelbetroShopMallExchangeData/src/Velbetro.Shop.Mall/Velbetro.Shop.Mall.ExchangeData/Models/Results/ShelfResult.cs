/*
 * Extends OldShelfTemplate with three string fields that Newtonsoft.Json reads and writes under
 * snake_case keys.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using Newtonsoft.Json;
    using Templates;

    /// <summary>
    /// With OptIn, Newtonsoft.Json serializes only members marked JsonProperty and skips any other
    /// member, inherited ones included.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ShelfResult : OldShelfTemplate
    {
        /// <summary>
        /// 商品组名(逗号隔开字符串)
        /// </summary>
        [JsonProperty("group_names")]
        public string GroupNames { get; set; }

        /// <summary>
        /// 商品
        /// </summary>
        [JsonProperty("product_names")]
        public string ProductNames { get; set; }

        /// <summary>
        /// banner图
        /// </summary>
        [JsonProperty("banner_url")]
        public string BannerUrl { get; set; }
    }
}
