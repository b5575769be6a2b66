/*
 * Paged printer filter whose properties carry explicit snake_case JSON names set through
 * JsonProperty. It filters by agency, delivery shop, delivery man, printer code, name and remark.
 */
using Newtonsoft.Json;
using ValleLia;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters
{
    public class TransportationPrinterQuery : PageSort
    {
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }
        [JsonProperty("delivery_shop_id")]
        public long DeliveryShopId { get; set; }
        /// <summary>
        /// A single delivery man id, while the printer records themselves hold several ids as
        /// comma-separated DeliveryManIds text.
        /// </summary>
        [JsonProperty("delivery_man_id")]
        public long DeliveryManId { get; set; }
        /// <summary>
        /// 打印机编码
        /// </summary>
        [JsonProperty("sn")]
        public string Sn { get; set; }
        /// <summary>
        /// 终端设备名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("remark")]
        public string Remark { get; set; }
    }
}
