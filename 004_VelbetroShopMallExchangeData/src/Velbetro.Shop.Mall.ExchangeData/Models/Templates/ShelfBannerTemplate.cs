using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    [JsonObject]
    public class ShelfBannerTemplate
    {
        /// <summary>
        /// 主键
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 方案名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 方案开始日期
        /// </summary>
        [JsonProperty("start_date")]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// 方案结束日期
        /// </summary>
        [JsonProperty("end_date")]
        public DateTime EndDate { get; set; }

        /// <summary>
        /// 拥有机台A（逗号分割）
        /// </summary>
        [JsonProperty("agency_ids")]
        public string AgencyIds { get; set; }

        /// <summary>
        /// 使用所有
        /// </summary>
        [JsonProperty("is_all")]
        public bool IsAll { get; set; }

        /// <summary>
        /// 配置信息
        /// </summary>
        [JsonProperty("config")]
        public string Config { get; set; }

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
