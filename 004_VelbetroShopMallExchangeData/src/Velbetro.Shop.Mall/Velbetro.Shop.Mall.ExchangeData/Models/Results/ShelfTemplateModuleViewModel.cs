/*
 * Describes one module of a shelf template: type and style codes, border and background settings,
 * a raw config string and a sort position.
 */
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using Newtonsoft.Json;

    /// <summary>
    /// This class has no JsonObject OptIn attribute, so every public property serialises; each is
    /// marked anyway, which fixes its snake_case key.
    /// </summary>
    public class ShelfTemplateModuleViewModel
    {
        [JsonProperty("id")] public long Id { get; set; }
        [JsonProperty("template_id")] public long TemplateId { get; set; }
        [JsonProperty("type")] public int Type { get; set; }
        [JsonProperty("style_type")] public int StyleType { get; set; }
        [JsonProperty("has_border")] public bool HasBorder { get; set; }
        [JsonProperty("border_color")] public string BorderColor { get; set; }
        [JsonProperty("has_bg")] public bool HasBg { get; set; }
        [JsonProperty("bg_img_id")] public long BgImgId { get; set; }
        [JsonProperty("bg_img_url")] public string BgImgUrl { get; set; }
        [JsonProperty("config")] public string Config { get; set; }
        [JsonProperty("sort_order")] public int SortOrder { get; set; }
    }
}
