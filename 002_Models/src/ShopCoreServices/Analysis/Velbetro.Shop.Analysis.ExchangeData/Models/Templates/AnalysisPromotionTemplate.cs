using Newtonsoft.Json;
using System;
using Velbetro.Shop.Analysis.ExchangeData.Enums;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Templates
{
    /// <summary>
    /// 客户促销活动统计
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class AnalysisPromotionTemplate
    {
        /// <summary>
        /// 主键编码
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }
        /// <summary>
        /// 总店 
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }
        /// <summary>
        /// 连锁
        /// </summary>
        [JsonProperty("branch_c_id")]
        public long BranchCId { get; set; }
        /// <summary>
        /// 代理商
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }
        /// <summary>
        /// 渠道
        /// </summary>
        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }
        /// <summary>
        /// 促销活动
        /// </summary>
        [JsonProperty("promotion_id")]
        public long PromotionId { get; set; }
        /// <summary>
        /// 促销活动详细
        /// </summary>
        [JsonProperty("promotion_detail_id")]
        public long PromotionDetailId { get; set; }
        /// <summary>
        ///  商品
        /// </summary>
        [JsonProperty("product_id")]
        public long ProductId { get; set; }
        /// <summary>
        /// 商品规格
        /// </summary>
        [JsonProperty("sku_id")]
        public long SkuId { get; set; }
        /// <summary>
        /// 赠品的商品
        /// </summary>
        [JsonProperty("gift_product_id")]
        public long GiftProductId { get; set; }
        /// <summary>
        /// 赠品的商品类目
        /// </summary>
        [JsonProperty("gift_sku_id")]
        public long GiftSkuId { get; set; }
        /// <summary>
        /// 促销类型
        /// </summary>
        [JsonProperty("promotion_type")]
        public EAnalysisPromotionType PromotionType { get; set; }
        /// <summary>
        /// 促销活动类目商品的销售价格
        /// </summary>
        [JsonProperty("sku_sale_price")]
        public decimal SkuSalePrice { get; set; }
        /// <summary>
        /// 赠品类目商品销售价格
        /// </summary>
        [JsonProperty("gift_sku_sale_price")]
        public decimal GiftSkuSalePrice { get; set; }
        /// <summary>
        /// 订单总次数
        /// </summary>
        [JsonProperty("orders")]
        public int Orders { get; set; }
        /// <summary>
        /// 促销原价(销售价格*销售数量)
        /// </summary>
        [JsonProperty("original_price")]
        public decimal OriginalPrice { get; set; }
        /// <summary>
        /// 优惠的价格
        /// </summary>
        [JsonProperty("discount_amount")]
        public decimal DiscountAmount { get; set; }
        /// <summary>
        /// 实际支付的总价
        /// </summary>
        [JsonProperty("pay_amount")]
        public decimal PayAmount { get; set; }
        /// <summary>
        /// 统计时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }
    }
}
