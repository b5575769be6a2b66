using System;
using Newtonsoft.Json;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Templates
{
    /// <summary>
    /// 销售记录统计模型
    /// </summary>
    [JsonObject]
    public class SaleRecordTemplate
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
        /// 创建订单单量
        /// </summary>
        [JsonProperty("order_count")]
        public int OrderCount { get; set; }
        /// <summary>
        /// 送货订单数量
        /// </summary>
        [JsonProperty("send_order_count")]
        public int SendOrderCount { get; set; }
        /// <summary>
        /// 成功订单数量
        /// </summary>
        [JsonProperty("suc_order_count")]
        public int SucOrderCount { get; set; }
        /// <summary>
        /// 创建售出数量
        /// </summary>
        [JsonProperty("create_sell_count")]
        public int CreateSellCount { get; set; }
        /// <summary>
        /// 创建送货数
        /// </summary>
        [JsonProperty("create_delivery_count")]
        public double CreateDeliveryCount { get; set; }
        /// <summary>
        /// 成功售出数量
        /// </summary>
        [JsonProperty("suc_sell_count")]
        public int SucSaleCount { get; set; }
        /// <summary>
        /// 成功送货数量
        /// </summary>
        [JsonProperty("suc_delivery_count")]
        public double SucDeliveryCount { get; set; }
        /// <summary>
        /// 创建订单总额
        /// </summary>
        [JsonProperty("create_total_money")]
        public decimal CreateTotalMoney { get; set; }
        /// <summary>
        /// 创建进货金额
        /// </summary>
        [JsonProperty("create_purchase_price")]
        public decimal CreatePurchasePrice { get; set; }
        /// <summary>
        /// 成功订单总额
        /// </summary>
        [JsonProperty("suc_total_money")]
        public decimal SucTotalMoney { get; set; }
        /// <summary>
        /// 成功进货金额
        /// </summary>
        [JsonProperty("suc_purchase_price")]
        public decimal SucPurchasePrice { get; set; }
        /// <summary>
        /// 成功线上金额
        /// </summary>
        [JsonProperty("suc_onlion_money")]
        public decimal SucOnlionMoney { get; set; }
        /// <summary>
        /// 成功线下金额
        /// </summary>
        [JsonProperty("suc_offlion_money")]
        public decimal SucOfflionMoney { get; set; }
        /// <summary>
        /// 创建日期
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 回购客户数
        /// </summary>
        [JsonProperty("buyer_count")]
        public int BuyerCount { get; set; }
        /// <summary>
        /// 浏览客户数
        /// </summary>
        [JsonProperty("view_count")]
        public int ViewCount { get; set; }
        /// <summary>
        /// 访问店铺数
        /// </summary>
        [JsonProperty("visit_count")]
        public int VisitCount { get; set; }
        /// <summary>
        /// 退单金额
        /// </summary>
        [JsonProperty("refund_money")]
        public decimal RefundMoney { get; set; }
        /// <summary>
        /// 退单量
        /// </summary>
        [JsonProperty("refund_count")]
        public int RefundCount { get; set; }
    }
}
