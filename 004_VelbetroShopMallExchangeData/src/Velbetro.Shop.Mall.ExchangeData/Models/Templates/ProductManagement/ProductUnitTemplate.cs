/*
 * A JSON-mapped packaging unit tied to a specification value. It names the unit and gives how many
 * base items it holds.
 */
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    /// <summary>
    /// UnitQuantity is a double, so a conversion can be fractional, for example 0.5. Nothing here
    /// stops zero or negative values from passing through.
    /// </summary>
    [JsonObject]
    public class ProductUnitTemplate
    {
        /// <summary>
        /// 主键
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// SPecification_value_id
        /// </summary>
        [JsonProperty("specification_value_id")]
        public long SpecificationValueId { get; set; }

        /// <summary>
        /// 仓储和物流单位
        /// </summary>
        [JsonProperty("unit_name")]
        public string UnitName { get; set; }

        /// <summary>
        /// 包装换算数量
        /// </summary>
        [JsonProperty("unit_quantity")]
        public double UnitQuantity { get; set; }

    }
}
