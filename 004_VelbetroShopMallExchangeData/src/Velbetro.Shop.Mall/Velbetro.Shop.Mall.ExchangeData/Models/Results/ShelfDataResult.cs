/*
 * Links one entry from the shelf data template to its product, group and shelf objects and an
 * image URL. Each related object is nested as its own result type.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using Newtonsoft.Json;
    using Templates;

    /// <summary>
    /// OptIn limits JSON to the marked members, so the nested objects appear only under the
    /// product, group and shelf keys.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ShelfDataResult : ShelfDataTemplate
    {
        /// <summary>
        /// 商品实体
        /// </summary>
        [JsonProperty("product")]
        public ProductInfoResult Product { get; set; }

        /// <summary>
        /// 商品组实体
        /// </summary>
        [JsonProperty("group")]
        public GroupResult Group { get; set; }

        /// <summary>
        /// 货架集合
        /// </summary>
        [JsonProperty("shelf")]
        public ShelfResult Shelf { get; set; }

        /// <summary>
        /// 货架上图片路径
        /// </summary>
        [JsonProperty("img_url")]
        public string ImgUrl { get; set; }
    }
}
