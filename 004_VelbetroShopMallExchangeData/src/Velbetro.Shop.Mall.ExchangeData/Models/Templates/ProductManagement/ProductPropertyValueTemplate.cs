using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    [JsonObject]
    public class ProductPropertyValueTemplate
    {
        /// <summary>
        /// 主键
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 商品属性ID
        /// </summary>
        [JsonProperty("property_id")]
        public long PropertyId { get; set; }

        /// <summary>
        /// 外部ID
        /// </summary>
        [JsonProperty("ext_id")]
        public string ExtId { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 系统编号
        /// </summary>
        [JsonProperty("sys_code")]
        public string SysCode { get; set; }

        /// <summary>
        /// 删除标记
        /// </summary>
        [JsonProperty("is_del")]
        public bool IsDel { get; set; }

    }
}
