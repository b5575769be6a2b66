/*
 * Transportation order output that extends TransportationOrderTemplate with several extras:
 * settlement, route, latest remark, vehicle and delivery man details, shipment status and
 * proof-of-delivery images. Most of these use explicit snake_case JSON names.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Velbetro.Shop.Base;
using Velbetro.Shop.Transportation.ExchangeData.Enums;
using Velbetro.Shop.Transportation.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Results
{
    [JsonObject]
    public class TransportationOrderInfoResult : TransportationOrderTemplate
    {
        [JsonProperty("settle")]
        public TransportationOrderSettleResult Settle { get; set; }

        [JsonProperty("path")]
        public TransportationOrderPathsResult Path { get; set; }
        [JsonProperty("last_remark")]
        public string LastRemark { get; set; }
        [JsonProperty("vehicle_license_plate")]
        public string VehicleLicensePlate { get; set; }
        [JsonProperty("vehicle_brand")]
        public string VehicleBrand { get; set; }
        /// <summary>
        /// Vehicle type is exposed as the enum, not as text.
        /// </summary>
        [JsonProperty("vehicle_type")]
        public EVehicleType VehicleType { get; set; }
        [JsonProperty("suggest_logistics_coeffi")]
        public int SuggestLogisticsCoeffi { get; set; }
        [JsonProperty("delivery_man_nick")]
        public string DeliveryManNick { get; set; }
        [JsonProperty("delivery_man_name")]
        public string DeliveryManName { get; set; }
        [JsonProperty("delivery_man_mobile")]
        public string DeliveryManMobile { get; set; }
        /// <summary>
        /// 配送状态，值枚举类型 [WareOrderShipmentReceiptStatus]
        /// </summary>
        [JsonProperty("shipment_status")]
        public EWareOrderShipmentReceiptStatus ShipmentStatus { get; set; }
        /// <summary>
        /// Each tuple pairs a long with a string. Json.NET writes a System.Tuple as an object with
        /// Item1 and Item2 properties.
        /// </summary>
        [JsonProperty("outer_order_img_proof_of_delivery")]
        public List<Tuple<long, string>> OuterOrderImgProofOfDelivery { get; set; }
        /// <summary>
        /// It has no JsonProperty, so it serializes as ProofOfDeliveryImgs, unlike the snake_case
        /// names around it.
        /// </summary>
        public string ProofOfDeliveryImgs { get; set; }
    }
}
