using Newtonsoft.Json;
using System;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    [JsonObject]
    public class ProductBaseTemplate
    {
        /// <summary>
        /// 主键
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 类别ID
        /// </summary>
        [JsonProperty("category_id")]
        public long CategoryId { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 主图ID
        /// </summary>
        [JsonProperty("main_img_id")]
        public long MainImgId { get; set; }

        /// <summary>
        /// 主图URL
        /// </summary>
        [JsonProperty("main_img_url")]
        public string MainImgUrl { get; set; }

        /// <summary>
        /// 副标
        /// </summary>
        [JsonProperty("subhead")]
        public string Subhead { get; set; }

        /// <summary>
        /// 品牌ID
        /// </summary>
        [JsonProperty("brand_id")]
        public long BrandId { get; set; }

        /// <summary>
        /// 品牌
        /// </summary>
        [JsonProperty("brand")]
        public string Brand { get; set; }

        /// <summary>
        /// 商品类型ID
        /// </summary>
        [JsonProperty("classify_id")]
        public long ClassifyId { get; set; }

        /// <summary>
        /// 商品品种ID
        /// </summary>
        [JsonProperty("variety_id")]
        public long VarietyId { get; set; }
        /// <summary>
        /// 商品类型
        /// </summary>
        [JsonProperty("classify_name")]
        public string ClassifyName { get; set; }
        /// <summary>
        /// 商品品种
        /// </summary>
        [JsonProperty("variety_name")]
        public string VarietyName { get; set; }


        /// <summary>
        /// 商品详情
        /// </summary>
        [JsonProperty("detail")]
        public ProductDescDetailResult Detail { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("created")]
        public DateTime Created { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        [JsonProperty("is_del")]
        public bool IsDel { get; set; }

        /// <summary>
        /// 精选
        /// </summary>
        [JsonProperty("is_elralor")]
        public bool IsElralor { get; set; }

        /// <summary>
        /// 是否可同步
        /// </summary>
        [JsonProperty("is_syncable")]
        public bool IsSyncable { get; set; }
        /// <summary>
        /// 启用状态
        /// </summary>
        [JsonProperty("enable")]
        public bool Enable { get; set; }

    }
}
