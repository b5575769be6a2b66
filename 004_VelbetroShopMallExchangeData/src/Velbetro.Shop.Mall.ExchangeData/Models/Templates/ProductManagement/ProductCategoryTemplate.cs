using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    [JsonObject]
    public class ProductCategoryTemplate
    {
        /// <summary>
        /// 主键
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 上级类别
        /// </summary>
        [JsonProperty("pid")]
        public long Pid { get; set; }

        /// <summary>
        /// 总部公司ID
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }

        /// <summary>
        /// 类别名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 外部ID
        /// </summary>
        [JsonProperty("ext_id")]
        public string ExtId { get; set; }

        /// <summary>
        /// 是否叶子节点
        /// </summary>
        [JsonProperty("is_leaf")]
        public bool IsLeaf { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        [JsonProperty("is_del")]
        public bool IsDel { get; set; }

        /// <summary>
        /// 级别
        /// </summary>
        [JsonProperty("level")]
        public int Level { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("created")]
        public DateTime Created { get; set; }

    }
}
