/*
 * Holds one print job for a bound printer: the printer's id and device serial, the transportation
 * order and shop staff it belongs to, an order number string, the text to print, its
 * TransferPrintStatus and its creation time. TransportationOrderTemplate uses the same
 * TransferPrintStatus type for its print_status key and keeps print job ids in its print_order_ids
 * string.
 */
using Newtonsoft.Json;
using System;
using Velbetro.Shop.Transportation.ExchangeData.Enums;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Templates
{
    /// <summary>
    /// TransferOrderId serializes under transfer_order_id rather than the transportation_order_id
    /// key the other templates use, so JSON for this type must use that key. OrderNo is a string
    /// while the other ids are long.
    /// </summary>
    [JsonObject]
    public class TransportationPrintOrderTemplate
    {
        /// <summary>
        /// id
        /// </summary>
        [JsonProperty("id")]
        public long Id { set; get; }

        /// <summary>
        /// 绑定打印机ID，限制打印任务流转
        /// </summary>
        [JsonProperty("printer_id")]
        public long PrinterId { set; get; }

        /// <summary>
        /// 配送单据ID
        /// </summary>
        [JsonProperty("transfer_order_id")]
        public long TransferOrderId { set; get; }

        /// <summary>
        /// delivery_shop_id
        /// </summary>
        [JsonProperty("delivery_shop_id")]
        public long DeliveryShopId { set; get; }

        /// <summary>
        /// delivery_man_id
        /// </summary>
        [JsonProperty("delivery_man_id")]
        public long DeliveryManId { set; get; }

        /// <summary>
        /// 打印机设备编号
        /// </summary>
        [JsonProperty("printer_sn")]
        public string PrinterSn { set; get; }

        /// <summary>
        /// 任务订单ID
        /// </summary>
        [JsonProperty("order_no")]
        public string OrderNo { set; get; }

        /// <summary>
        /// 打印的内容
        /// </summary>
        [JsonProperty("content")]
        public string Content { set; get; }

        /// <summary>
        /// 打印机端状态
        /// </summary>
        [JsonProperty("status")]
        public TransferPrintStatus Status { set; get; }

        /// <summary>
        /// 生成时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { set; get; }
    }
}
