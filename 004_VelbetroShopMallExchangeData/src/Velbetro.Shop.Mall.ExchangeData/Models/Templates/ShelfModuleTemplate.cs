using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    /// <summary>
    /// 货架模块模板模型
    /// </summary>
    [JsonObject]
    public class ShelfModuleTemplate
    {
        /// <summary>
        /// 主键
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 货架Id
        /// </summary>
        [JsonProperty("shelf_id")]
        public long ShelfId { get; set; }

        /// <summary>
        /// 模板模块ID
        /// </summary>
        [JsonProperty("template_module_id")]
        public long TemplateModuleId { get; set; }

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
        /// 创建时间
        /// </summary>
        [JsonProperty("created")]
        public DateTime Created { get; set; }
    }
}
