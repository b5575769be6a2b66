using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Templates
{
    /// <summary>
    ///按发货门店统计销售情况
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class DeliveryShopSaleTemplate
    {
        /// <summary>
        /// 主键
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
        /// 发货门店
        /// </summary>
        [JsonProperty("delivery_shop_id")]
        public long DeliveryShopId { get; set; }
        /// <summary>
        /// 渠道
        /// </summary>
        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }
        /// <summary>
        /// 订单数量
        /// </summary>
        [JsonProperty("orders")]
        public int Orders { get; set; }
        /// <summary>
        /// 商品总数量
        /// </summary>
        [JsonProperty("products")]
        public int Products { get; set; }
        /// <summary>
        /// 订单销售总金额
        /// </summary>
        [JsonProperty("sale_price")]
        public decimal SalePrice { get; set; }
        /// <summary>
        /// 线上商品总金额
        /// </summary>
        [JsonProperty("online_price")]
        public decimal OnlinePrice { get; set; }
        /// <summary>
        ///  线下商品总金额
        /// </summary>
        [JsonProperty("offline_price")]
        public decimal OfflinePrice { get; set; }
        /// <summary>
        /// 退货商品总金额
        /// </summary>
        [JsonProperty("refund_price")]
        public decimal RefundPrice { get; set; }
        /// <summary>
        /// 统计时间
        /// </summary>
        [JsonProperty("create_date")]
        public DateTime  CreateDate { get; set; }

    }
}
