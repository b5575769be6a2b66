using Newtonsoft.Json;

namespace Velbetro.Shop.Market.ExchangeData.Models.Templates
{
    /// <summary>
    /// 市场数据表-供销进销存记录明细表
    /// </summary>
    [JsonObject]
    public class ProductRecordDetailTemplate
    {
        /// <summary>
        /// Id
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 进销存记录Id
        /// </summary>
        [JsonProperty("record_id")]
        public long RecordId { get; set; }

        /// <summary>
        /// 分类Id-冗余字段
        /// </summary>
        [JsonProperty("classify_id")]
        public long ClassifyId { get; set; }

        /// <summary>
        /// 品种Id-冗余字段
        /// </summary>
        [JsonProperty("variety_id")]
        public long VarietyId { get; set; }

        /// <summary>
        /// 商品-冗余字段
        /// </summary>
        [JsonProperty("product_id")]
        public long ProductId { get; set; }

        /// <summary>
        /// 商品sku
        /// </summary>
        [JsonProperty("sku_id")]
        public long SkuId { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        [JsonProperty("price")]
        public decimal Price { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [JsonProperty("quantity")]
        public int Quantity { get; set; }


    }
}
