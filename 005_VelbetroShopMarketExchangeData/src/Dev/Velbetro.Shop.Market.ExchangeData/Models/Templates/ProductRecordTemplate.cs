using Newtonsoft.Json;
using System;
using Velbetro.Shop.Base.Enums;
using Velbetro.Shop.Market.ExchangeData.Enums;

namespace Velbetro.Shop.Market.ExchangeData.Models.Templates
{
    /// <summary>
    /// 市场数据表-供销进销存记录表
    /// </summary>
    [JsonObject]
    public class ProductRecordTemplate
    {
        /// <summary>
        /// Id
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 店铺Id
        /// </summary>
        [JsonProperty("shop_id")]
        public long ShopId { get; set; }

        /// <summary>
        /// 填报日期
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 填报类型
        /// </summary>
        [JsonProperty("product_record_type")]
        public EProductRecordType ProductRecordType { get; set; }

        /// <summary>
        /// 填报人-冗余字段
        /// </summary>
        [JsonProperty("create_man")]
        public string CreateMan { get; set; }

        /// <summary>
        /// 市场任务详情记录Id
        /// </summary>
        [JsonProperty("mission_detail_record_id")]
        public long MissionDetailRecordId { get; set; }

        /// <summary>
        /// 数据状态
        /// </summary>
        [JsonProperty("data_status")]
        public EDataStatus DataStatus { get; set; }

        /// <summary>
        /// 货架Id
        /// </summary>
        [JsonProperty("shelf_id")]
        public long ShelfId { get; set; }

    }
}
