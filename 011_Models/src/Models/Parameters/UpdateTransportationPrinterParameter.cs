/*
 * Partial printer update: each editable field (delivery man ids, name, copies, remark) has a
 * paired boolean flag, and both are serialized under explicit snake_case names.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters
{
    public class UpdateTransportationPrinterParameter
    {
        /// <summary>
        /// The id of the printer record to change, serialized as id.
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// The flag paired with delivery_man_ids. Its JSON name is update_dm_ids, which differs
        /// from the property name.
        /// </summary>
        [JsonProperty("update_dm_ids")]
        public bool UpdateDeliveryManIds { get; set; }
        /// <summary>
        /// 终端设备对应配送人的ID
        /// </summary>
        [JsonProperty("delivery_man_ids")]
        public string DeliveryManIds { get; set; }

        [JsonProperty("update_name")]
        public bool UpdateName { get; set; }
        /// <summary>
        /// 终端设备名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// The flag paired with copies. Copies is an int, so it reads as 0 when the JSON omits it.
        /// </summary>
        [JsonProperty("update_copies")]
        public bool UpdateCopies { get; set; }
        /// <summary>
        /// 打印联数
        /// </summary>
        [JsonProperty("copies")]
        public int Copies { get; set; }

        [JsonProperty("update_remark")]
        public bool UpdateRemark { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("remark")]
        public string Remark { get; set; }
    }
}
