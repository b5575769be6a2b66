using Velbetro.Shop.Base.Enums;
using Velbetro.Shop.Market.ExchangeData.Enums;
using Newtonsoft.Json;
using System;
using ValleLia;

namespace Velbetro.Shop.Market.ExchangeData.Models.Parameters
{
    [JsonObject]
    public class ProductRecordQuery : PageSort
    {

        [JsonProperty("shop_id")]
        public long ShopId { get; set; }

        /// <summary>
        /// CreateStartTime and CreateEndTime bound the creation time. As plain DateTime they stay
        /// at DateTime.MinValue when not sent, just as an unsent id below stays 0.
        /// </summary>
        [JsonProperty("create_start_time")]
        public DateTime CreateStartTime { get; set; }

        [JsonProperty("create_end_time")]
        public DateTime CreateEndTime { get; set; }

        /// <summary>
        /// 记录类型
        /// </summary>
        [JsonProperty("product_record_type")]
        public EProductRecordType ProductRecordType { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [JsonProperty("create_man")]
        public string CreateMan { get; set; }


        /// <summary>
        /// 数据状态
        /// </summary>
        [JsonProperty("data_status")]
        public EDataStatus DataStatus { get; set; }


        /// <summary>
        /// 调研Id
        /// </summary>
        [JsonProperty("mission_detail_record_id")]
        public long MissionDetailRecordId { get; set; }

        /// <summary>
        /// 陈列对应的货架Id记录 用于定位货架某一陈列
        /// </summary>
        [JsonProperty("shelf_id")]
        public long ShelfId { get; set; }
    }
}
