using Newtonsoft.Json;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Templates
{
    /// <summary>
    /// Printer registered to a delivery shop. DeliveryManIds lists, in one string, the drivers
    /// whose print jobs may go to this printer. Copies is an int with no lower bound here, and an
    /// absent copies field reads as 0.
    /// </summary>
    [JsonObject]
    public class TransportationPrinterTemplate
    {
        /// <summary>
        /// id
        /// </summary>
        [JsonProperty("id")]
        public long Id { set; get; }

        /// <summary>
        /// agency_id
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { set; get; }

        /// <summary>
        /// 所属门市ID
        /// </summary>
        [JsonProperty("delivery_shop_id")]
        public long DeliveryShopId { set; get; }

        /// <summary>
        /// 绑定司机员工ID，限制打印任务流转
        /// </summary>
        [JsonProperty("delivery_man_ids")]
        public string DeliveryManIds { set; get; }

        /// <summary>
        /// 打印机设备编号
        /// </summary>
        [JsonProperty("sn")]
        public string Sn { set; get; }

        /// <summary>
        /// 打印机名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { set; get; }

        /// <summary>
        /// 打印份数
        /// </summary>
        [JsonProperty("copies")]
        public int Copies { set; get; }

        /// <summary>
        /// 备注信息
        /// </summary>
        [JsonProperty("remark")]
        public string Remark { set; get; }
    }
}
