using Newtonsoft.Json;
using System;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    /// <summary>
    /// 货架模板
    /// </summary>
    [JsonObject]
    public class ShelfTemplateTemplate
    {
        /// <summary>
        /// 主键
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 总部公司Id
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }

        /// <summary>
        /// 名称
        /// </summary>

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 模板类型
        /// </summary>
        [JsonProperty("mall_type")]
        public EMallType MallType { get; set; }

        /// <summary>
        /// 发布状态
        /// </summary>
        [JsonProperty("status")]
        public EPublishStatus Status { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        [JsonProperty("operator")]
        public string Operator { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [JsonProperty("updated")]
        public DateTime Updated { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("created")]
        public DateTime Created { get; set; }

    }
}
