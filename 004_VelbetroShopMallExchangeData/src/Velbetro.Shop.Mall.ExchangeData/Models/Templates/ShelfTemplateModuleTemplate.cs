using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    /// <summary>
    /// 货架模块模板实体
    /// </summary>
    [JsonObject]
    public class ShelfTemplateModuleTemplate
    {
        /// <summary>
        /// 主键
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 模板ID
        /// </summary>
        [JsonProperty("template_id")]
        public long TemplateId { get; set; }

        /// <summary>
        /// 模块类型
        /// </summary>
        [JsonProperty("type")]
        public int Type { get; set; }

        /// <summary>
        /// 是否可编辑
        /// </summary>
        [JsonProperty("editable")]
        public bool Editable { get; set; }

        /// <summary>
        /// 样式类型
        /// </summary>
        [JsonProperty("style_type")]
        public int StyleType { get; set; }

        /// <summary>
        /// 启用边框
        /// </summary>
        [JsonProperty("has_border")]
        public bool HasBorder { get; set; }

        /// <summary>
        /// 边框颜色
        /// </summary>
        [JsonProperty("border_color")]
        public string BorderColor { get; set; }

        /// <summary>
        /// 启用背景
        /// </summary>
        [JsonProperty("has_bg")]
        public bool HasBg { get; set; }

        /// <summary>
        /// 背景图片ID
        /// </summary>
        [JsonProperty("bg_img_id")]
        public long BgImgId { get; set; }

        /// <summary>
        /// 配置信息
        /// </summary>
        [JsonProperty("config")]
        public string Config { get; set; }

        /// <summary>
        /// 排序值
        /// </summary>
        [JsonProperty("sort_order")]
        public int SortOrder { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("created")]
        public DateTime Created { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("remark")]
        public string Remark { get; set; }

        /// <summary>
        /// 删除标记
        /// </summary>
        [JsonProperty("is_del")]
        public bool IsDel { get; set; }
    }
}
