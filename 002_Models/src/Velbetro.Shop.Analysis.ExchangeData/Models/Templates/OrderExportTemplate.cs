using System;
using Newtonsoft.Json;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Templates
{
    /// <summary>
    /// 订单导出模型
    /// </summary>
    [JsonObject]
    public class OrderExportTemplate
    {
        /// <summary>
        /// 编号
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }
        /// <summary>
        /// 供应商编号
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { get; set; }
        /// <summary>
        /// 区域供应商编号
        /// </summary>
        [JsonProperty("branch_c_id")]
        public long BranchCId { get; set; }
        /// <summary>
        /// 经销商编号
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }
        /// <summary>
        /// 配送渠道编号
        /// </summary>
        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        [JsonProperty("trade_id")]
        public long TradeId { get; set; }
        /// <summary>
        /// 客户编号
        /// </summary>
        [JsonProperty("buyer_id")]
        public long BuyerId { get; set; }
        /// <summary>
        /// 业务员编号
        /// </summary>
        [JsonProperty("salesman_id")]
        public long SalesmanId { get; set; }
        /// <summary>
        /// 供应商编号
        /// </summary>
        [JsonProperty("sap_code")]
        public string SapCode { get; set; }
        /// <summary>
        /// 经销商名称
        /// </summary>
        [JsonProperty("agency_name")]
        public string AgencyName { get; set; }
        /// <summary>
        /// 结单日期
        /// </summary>
        [JsonProperty("finish_time")]
        public DateTime FinishTime { get; set; }
        /// <summary>
        /// 店铺名称
        /// </summary>
        [JsonProperty("shop_name")]
        public string ShopName { get; set; }
        /// <summary>
        /// 客户类型
        /// </summary>
        [JsonProperty("shop_type")]
        public string ShopType { get; set; }
        /// <summary>
        /// 业务员名称
        /// </summary>
        [JsonProperty("saleman_name")]
        public string SalemanName { get; set; }
        /// <summary>
        /// 订单类型 1.众采单 2.约采单 3.拼团单 4.电销单 5.急送单 6.礼品单 7.预售单 8.赠送单
        /// </summary>
        [JsonProperty("order_type")]
        public int OrderType { get; set; }
        /// <summary>
        /// 订单状态 1.待审核 2.待备货 3.待送货 4.送货中 5.已完成 6.已取消 7.系统取消 8.已变更 9.已拒收 10已发货
        /// </summary>
        [JsonProperty("order_status")]
        public int OrderStatus { get; set; }
        /// <summary>
        /// 下单日期
        /// </summary>
        [JsonProperty("create_order_date")]
        public DateTime CreateOrderDate { get; set; }
        /// <summary>
        /// 送货日期
        /// </summary>
        [JsonProperty("send_goods_date")]
        public DateTime SendGoodsDate { get; set; }
        /// <summary>
        /// 批次号
        /// </summary>
        [JsonProperty("batch_number")]
        public string BatchNumber { get; set; }
        /// <summary>
        /// 分组
        /// </summary>
        [JsonProperty("shop_group")]
        public string ShopGroup { get; set; }
        /// <summary>
        /// 收货地址
        /// </summary>
        [JsonProperty("address")]
        public string Address { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        [JsonProperty("phone")]
        public string Phone { get; set; }
        /// <summary>
        /// 总数量
        /// </summary>
        [JsonProperty("order_goods_count")]
        public int OrderGoodsCount { get; set; }
        /// <summary>
        /// 商品金额
        /// </summary>
        [JsonProperty("original_order_total_price")]
        public decimal OriginalOrderTotalPrice { get; set; }
        /// <summary>
        /// 优惠金额
        /// </summary>
        [JsonProperty("order_preferential")]
        public decimal OrderPreferential { get; set; }
        /// <summary>
        /// 订单总额
        /// </summary>
        [JsonProperty("order_total_price")]
        public decimal OrderTotalPrice { get; set; }
        /// <summary>
        /// 采购备注
        /// </summary>
        [JsonProperty("buyer_remark")]
        public string BuyerRemark { get; set; }
        /// <summary>
        /// 卖家备注
        /// </summary>
        [JsonProperty("seller_remark")]
        public string SellerRemark { get; set; }
        /// <summary>
        /// 来源类型
        /// </summary>
        [JsonProperty("source_type")]
        public int SourceType { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }
    }
}
