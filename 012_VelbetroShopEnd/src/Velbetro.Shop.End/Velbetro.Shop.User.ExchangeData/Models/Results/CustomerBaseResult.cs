using Newtonsoft.Json;
using System.Collections.Generic;
using Velbetro.Shop.User.ExchangeData.Enums;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    [JsonObject]
    public class CustomerBaseResult : CustomerBaseTemplate
    {
        /// <summary>
        /// 渠道名称.
        /// </summary>
        [JsonProperty("channel_name")]
        public string ChannelName { get; set; }
        /// <summary>
        /// 区域名称.
        /// </summary>
        [JsonProperty("block_name")]
        public string BlockName { get; set; }
        /// <summary>
        /// 业务员名称.
        /// </summary>
        [JsonProperty("salesman_name")]
        public string SalesmanName { get; set; }
        /// <summary>
        /// 店面类型名称.
        /// </summary>
        [JsonProperty("shop_type_name")]
        public string ShopTypeName { get; set; }
        /// <summary>
        /// 账期名称.
        /// </summary>
        [JsonProperty("credit_period_name")]
        public string CreditPeriodName { get; set; }
        /// <summary>
        /// 配送距离.
        /// </summary>
        [JsonProperty("distance")]
        public double Distance { get; set; }
        /// <summary>
        /// 配送距离.
        /// </summary>
        [JsonProperty("distance_str")]
        public string DistanceStr { get; set; }
        /// <summary>
        /// 打印机SN.
        /// </summary>
        [JsonProperty("printer_sn")]
        public string PrinterSn { get; set; }
        /// <summary>
        /// 打印机蓝牙昵称.
        /// </summary>
        [JsonProperty("printer_name")]
        public string PrinterName { get; set; }
        /// <summary>
        /// 顾客角色.
        /// </summary>
        [JsonProperty("customer_role")]
        public ECustomerRole CustomerRole { get; set; }
        /// <summary>
        /// 所属公司ID.
        /// </summary>
        [JsonProperty("manage_company")]
        public long ManageCompany { get; set; }
        /// <summary>
        /// 送货点名称.
        /// </summary>
        [JsonProperty("delivery_shop_name")]
        public string DeliveryShopName { get; set; }
        /// <summary>
        /// 上一次所属代理商ID.
        /// </summary>
        [JsonProperty("history_agency_id")]
        public long HistoryAgencyId { get; set; }
        /// <summary>
        /// 上一次所属渠道ID.
        /// </summary>
        [JsonProperty("history_channel_id")]
        public long HistoryChannelId { get; set; }
        /// <summary>
        /// 上一次所属送货点.
        /// </summary>
        [JsonProperty("history_delivery_shop_id")]
        public long HistoryDeliveryShopId { get; set; }
        /// <summary>
        /// 子账户数量.
        /// </summary>
        public long SubAccountQuantity { get; set; }
        /// <summary>
        /// 顾客平台任务SAP编号.
        /// </summary>
        public List<long> ChannelIds { get; set; }
        /// <summary>
        /// 所属代理商
        /// </summary>
        public string AgencyName { get; set; }
        /// <summary>
        /// SAP编号
        /// </summary>
        public string SAPId { get; set; }
        /// <summary>
        /// 归属日期
        /// </summary>
        public string AssignmentDate { get; set; }
        /// <summary>
        /// 代理商图片ID
        /// </summary>
        public long AgencyImgId { get; set; }
        /// <summary>
        /// 经销商唯一识别ID
        /// </summary>
        public string Uid { get; set; }
    }
}
