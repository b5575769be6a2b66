using Newtonsoft.Json;

namespace Velbetro.Shop.Mobile.ExchangeData.Mall.Data
{
    /// <summary>
    /// 柜台
    /// </summary>
    [JsonObject]
    public class Group
    {
        /// <summary>
        /// ID (系统生成)
        /// </summary> 
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 父节点ID
        /// </summary>
        [JsonProperty("parentId")]
        public long ParentId { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 图片URL
        /// </summary>
        [JsonProperty("imgUrl")]
        public string ImgUrl { get; set; }
    }
}
