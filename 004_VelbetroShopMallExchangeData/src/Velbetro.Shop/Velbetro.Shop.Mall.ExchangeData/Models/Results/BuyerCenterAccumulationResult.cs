/*
 * Reports a buyer-center mission's required spending and the amount already spent, both as
 * decimals, together with its accumulation type.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    /// <summary>
    /// 买家中心的任务注解
    /// </summary>
    [JsonObject]
    public class BuyerCenterAccumulationResult
    {
        /// <summary>
        /// 要求的最低消费金额
        /// </summary>
        [JsonProperty("mission_limit_money")]
        public decimal MissionLimitMoney { get; set; }

        /// <summary>
        /// 已完成的消费金额
        /// </summary>
        [JsonProperty("mission_cost_money")]
        public decimal MissionCostMoney { get; set; }

        /// <summary>
        /// With default Newtonsoft settings the enum is written as its numeric value, not its name.
        /// </summary>
        [JsonProperty("accumulation_type")]
        public EAccumulationType AccumulationType { get; set; }
    }
}
