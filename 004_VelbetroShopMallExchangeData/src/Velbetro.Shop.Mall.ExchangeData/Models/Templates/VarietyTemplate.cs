/*
 * Variety entry under a head company, with a classification id, an image id, a name, a queue order
 * and a deletion flag, each bound to a snake_case JSON key. Queue is an int sort key, and absent
 * ids read as zero.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    using Newtonsoft.Json;

    [JsonObject()]
    public class VarietyTemplate
    {
        /// <summary>
        /// Id is the variety's own key, while HeadCId and ClassifyId point to other records.
        /// </summary>
        [JsonProperty("id")]
        public long Id { set; get; }
        /// <summary>
        /// 总公司Id
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { set; get; }

        /// <summary>
        /// 所属分类
        /// </summary>
        [JsonProperty("classify_id")]
        public long ClassifyId { set; get; }
        /// <summary>
        /// 图片
        /// </summary>
        [JsonProperty("img_id")]
        public long ImgId { set; get; }
        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { set; get; }
        /// <summary>
        /// 顺序
        /// </summary>
        [JsonProperty("queue")]
        public int Queue { set; get; }
        /// <summary>
        /// 是否已删除
        /// </summary>
        [JsonProperty("is_del")]
        public bool IsDel { set; get; }
    }
}
