using System.Collections.Generic;
using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// Products to add to the shopping cart (also the products a promotion is matched for, or an order is placed for).
    /// </summary>
    public class AddProductToCar
    {
        /// <summary>
        /// 购买类型: 0 distribution, 1 points
        /// </summary>
        [JsonProperty("buy_type")]
        public int BuyType { get; set; }

        [JsonProperty("add_product_to_car_details")]
        public List<AddProductToCarDetail> AddProductToCarDetails { get; set; } = new List<AddProductToCarDetail>();

        /// <summary>
        /// 是否切换总部
        /// </summary>
        [JsonProperty("is_switch_agency")]
        public bool IsSwitchAgency { get; set; }
    }

    /// <summary>
    /// One SKU and its quantity.
    /// </summary>
    public class AddProductToCarDetail
    {
        [JsonProperty("product_id")]
        public long ProductId { get; set; }

        [JsonProperty("sku_id")]
        public long SkuId { get; set; }

        [JsonProperty("count")]
        public int Count { get; set; }
    }
}
