using Velbetro.Shop.Transportation.ExchangeData.Enums;
using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Templates
{
    /// <summary>
    /// Transportation order that merges one or more outer orders into one delivery. OuterOrderIds,
    /// TradeIds and PrintOrderIds each pack several ids into one string. The serializer neither
    /// splits nor validates them, so their format is a contract with whatever writes them.
    /// TotalPrice, OnlinePrice, OfflinePrice and DeliveryFee are decimal, and nothing here keeps
    /// online plus offline equal to the total. ProductCount is an int, while DeliveryCount is a
    /// double. DeliveryTime, FinishTime and DeliveryDate are non-nullable, so an order that is not
    /// yet delivered or finished still carries a value, DateTime.MinValue when the field was
    /// absent. With default settings, Status, PrintStatus, ContendStatus and BosnetStatus travel as
    /// enum numbers, so reordering those enums changes stored data. BosnetErrorMessage holds the
    /// reason text for the push status.
    /// </summary>
    [JsonObject]
    public class TransportationOrderTemplate
    {
        /// <summary>
        /// id
        /// </summary>
        [JsonProperty("id")]
        public long Id { set; get; }

        /// <summary>
        /// 归属总部
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { set; get; }

        /// <summary>
        /// agency_id
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { set; get; }

        /// <summary>
        /// 配送门市id
        /// </summary>
        [JsonProperty("delivery_shop_id")]
        public long DeliveryShopId { set; get; }

        /// <summary>
        /// 仓库id
        /// </summary>
        [JsonProperty("warehouse_id")]
        public long WarehouseId { set; get; }

        /// <summary>
        /// 配送门市员工
        /// </summary>
        [JsonProperty("delivery_man_id")]
        public long DeliveryManId { set; get; }

        /// <summary>
        /// 归属车辆编号
        /// </summary>
        [JsonProperty("vehicle_id")]
        public long VehicleId { set; get; }

        /// <summary>
        /// batch_no
        /// </summary>
        [JsonProperty("batch_no")]
        public string BatchNo { set; get; }

        /// <summary>
        /// 销售订单原ID
        /// </summary>
        [JsonProperty("outer_order_ids")]
        public string OuterOrderIds { set; get; }

        /// <summary>
        /// 合并订单单号
        /// </summary>
        [JsonProperty("trade_ids")]
        public string TradeIds { set; get; }

        /// <summary>
        /// 创建人
        /// </summary>
        [JsonProperty("creator")]
        public string Creator { set; get; }

        /// <summary>
        /// 当前状态
        /// </summary>
        [JsonProperty("status")]
        public ETransportationOrderStatus Status { set; get; }

        /// <summary>
        /// 订单位置数量汇总
        /// </summary>
        [JsonProperty("product_count")]
        public int ProductCount { set; get; }

        /// <summary>
        /// 订单配送数量
        /// </summary>
        [JsonProperty("delivery_count")]
        public double DeliveryCount { set; get; }

        /// <summary>
        /// 客户总数
        /// </summary>
        [JsonProperty("customer_count")]
        public int CustomerCount { set; get; }

        /// <summary>
        /// 订单合计
        /// </summary>
        [JsonProperty("total_price")]
        public decimal TotalPrice { set; get; }

        /// <summary>
        /// 线上付款
        /// </summary>
        [JsonProperty("online_price")]
        public decimal OnlinePrice { set; get; }

        /// <summary>
        /// 线下付款
        /// </summary>
        [JsonProperty("offline_price")]
        public decimal OfflinePrice { set; get; }

        /// <summary>
        /// 打印任务单ID
        /// </summary>
        [JsonProperty("print_order_ids")]
        public string PrintOrderIds { set; get; }

        /// <summary>
        /// 打印任务单调度状态
        /// </summary>
        [JsonProperty("print_status")]
        public TransferPrintStatus PrintStatus { set; get; }

        /// <summary>
        /// 配送时间
        /// </summary>
        [JsonProperty("delivery_time")]
        public DateTime DeliveryTime { set; get; }

        /// <summary>
        /// 完成时间
        /// </summary>
        [JsonProperty("finish_time")]
        public DateTime FinishTime { set; get; }

        /// <summary>
        /// 计划配送日期
        /// </summary>
        [JsonProperty("delivery_date")]
        public DateTime DeliveryDate { set; get; }

        /// <summary>
        /// 是否有买家留言
        /// </summary>
        [JsonProperty("has_trade_memo")]
        public bool HasTradeMemo { set; get; }

        /// <summary>
        /// 配送费
        /// </summary>
        [JsonProperty("delivery_fee")]
        public decimal DeliveryFee { set; get; }

        /// <summary>
        /// 生成时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { set; get; }

        /// <summary>
        /// 是否需要拆单
        /// </summary>
        [JsonProperty("is_split_trade")]
        public bool IsSplitTrade { set; get; }

        /// <summary>
        /// 抢单状态
        /// </summary>
        [JsonProperty("contend_status")]
        public EContendOrderStatus ContendStatus { set; get; }

        /// <summary>
        /// 博联推送状态
        /// </summary>
        [JsonProperty("bosnet_status")]
        public EBosnetStatus BosnetStatus { set; get; }

        /// <summary>
        /// 博联推送原因
        /// </summary>
        [JsonProperty("bosnet_error_message")]
        public string BosnetErrorMessage { set; get; }
    }
}
