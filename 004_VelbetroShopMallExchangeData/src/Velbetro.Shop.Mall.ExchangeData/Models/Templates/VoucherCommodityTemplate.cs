/*
 * Links a voucher, through voucher_id, to one covered product and an optional SKU, with a group id
 * for products that have several SKUs.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    [JsonObject()]
    public class VoucherCommodityTemplate
    {
        /// <summary>
        /// Id is the link row's own key, separate from VoucherId, ProductId and SkuId.
        /// </summary>
        [JsonProperty("id")]
        public long Id { set; get; }

        /// <summary>
        /// 抵用券Id
        /// </summary>
        [JsonProperty("voucher_id")]
        public long VoucherId { set; get; }

        /// <summary>
        /// 多sku时该字段记录多sku款式组，便于统计参与促销商品数
        /// </summary>
        [JsonProperty("group_id")]
        public long GroupId { set; get; }

        /// <summary>
        /// 参与促销的商品id
        /// </summary>
        [JsonProperty("product_id")]
        public long ProductId { set; get; }

        /// <summary>
        /// 参与促销的skuId,为0表示参与活动的是某个商品的全部sku
        /// </summary>
        [JsonProperty("sku_id")]
        public long SkuId { set; get; }
    }
}
