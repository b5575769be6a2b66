using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    [JsonObject]
    public class ProductPropertyTemplate
    {
        /// <summary>
        /// 主键
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 商品类型ID
        /// </summary>
        [JsonProperty("category_id")]
        public long CategoryId { get; set; }

        /// <summary>
        /// 属性名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        [JsonProperty("order_num")]
        public int OrderNum { get; set; }

        /// <summary>
        /// 必填
        /// </summary>
        [JsonProperty("is_need")]
        public bool IsNeed { get; set; }

        /// <summary>
        /// 系统参数
        /// </summary>
        [JsonProperty("is_sys")]
        public bool IsSys { get; set; }

        /// <summary>
        /// 是否多选
        /// </summary>
        [JsonProperty("is_multi_select")]
        public bool IsMultiSelect { get; set; }

        /// <summary>
        /// 外部ID
        /// </summary>
        [JsonProperty("ext_id")]
        public string ExtId { get; set; }

        /// <summary>
        /// 删除标记
        /// </summary>
        [JsonProperty("is_del")]
        public bool IsDel { get; set; }

    }
}
