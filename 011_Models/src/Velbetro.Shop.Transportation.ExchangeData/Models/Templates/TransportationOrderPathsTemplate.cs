using Newtonsoft.Json;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Templates
{
    /// <summary>
    /// Route snapshot for a transportation order. DirveTime is in minutes and held as a double, so
    /// 12.5 means twelve and a half minutes. EstimationCostTime is a string and is not parsed here.
    /// The JSON names such as dirve_time and driver_block_distance must keep their exact spelling,
    /// because the serializer matches on them. DriverPoint, DriverInfo and DriverPath pass through
    /// whole as strings.
    /// </summary>
    [JsonObject]
    public class TransportationOrderPathsTemplate
    {
        /// <summary>
        /// 编号
        /// </summary>
        [JsonProperty("id")]
        public long Id { set; get; }

        /// <summary>
        /// 配送单编号
        /// </summary>
        [JsonProperty("transportation_order_id")]
        public long TransportationOrderId { set; get; }

        /// <summary>
        /// 司机从当前位置到卸货地距离
        /// </summary>
        [JsonProperty("driver_distance")]
        public double DriverDistance { set; get; }

        /// <summary>
        /// 司机当前到目的地还的行驶时间，单位分钟
        /// </summary>
        [JsonProperty("dirve_time")]
        public double DirveTime { set; get; }

        /// <summary>
        /// 路线当中的收费路段距离
        /// </summary>
        [JsonProperty("drive_toll_distance")]
        public double DriveTollDistance { set; get; }

        /// <summary>
        /// 收费金额 高速/路桥等费用
        /// </summary>
        [JsonProperty("drive_tolls")]
        public decimal DriveTolls { set; get; }

        /// <summary>
        /// 拥堵路段
        /// </summary>
        [JsonProperty("drive_slow_distance")]
        public double DriveSlowDistance { set; get; }

        /// <summary>
        /// 严重拥堵距离
        /// </summary>
        [JsonProperty("driver_block_distance")]
        public double DriverBlockDistance { set; get; }

        /// <summary>
        /// 司机位置
        /// </summary>
        [JsonProperty("driver_point")]
        public string DriverPoint { set; get; }

        /// <summary>
        /// 司机行驶详细信息
        /// </summary>
        [JsonProperty("driver_info")]
        public string DriverInfo { set; get; }

        /// <summary>
        /// 路径规划描述
        /// </summary>
        [JsonProperty("driver_path")]
        public string DriverPath { set; get; }

        /// <summary>
        /// 预计配送时间 计算驾车时候用这个预估配送时间
        /// </summary>
        [JsonProperty("estimation_cost_time")]
        public string EstimationCostTime { set; get; }
    }
}
