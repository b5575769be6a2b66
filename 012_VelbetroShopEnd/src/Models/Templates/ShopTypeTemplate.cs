/*
 * Defines a shop type owned by a head customer, with a name, a remark and a deletion flag, as
 * plain JSON data.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Templates
{
    /// <summary>
    /// 店铺类型
    /// </summary>
    [JsonObject]
    public class ShopTypeTemplate
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 总公司客户ID
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }

        /// <summary>
        /// This is free text, and nothing in the class enforces uniqueness or a non-null value.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("remark")]
        public string Remark { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        [JsonProperty("is_del")]
        public bool IsDel { get; set; }
    }
}
