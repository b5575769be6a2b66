/*
 * Mission result that carries its detail rows and its permitted mch and shop sets in two forms.
 * One form is id strings, and the other is id and name lists built from PermissionMch and
 * PermissionShop.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    [JsonObject]
    public class MarketMissionResult : MarketMissionTemplate
    {
        [JsonProperty("details")]
        public List<MarketMissionDetailResult> Details { get; set; }

        [JsonProperty("permission_mch_ids")]
        public string PermissionMchIds { get; set; }

        [JsonProperty("permission_shop_ids")]
        public string PermissionShopIds { get; set; }

        /// <summary>
        /// Each list entry pairs an id with a name. Nothing in this class derives these lists from
        /// the id strings above or keeps the two forms in step.
        /// </summary>
        [JsonProperty("permission_mch_list")]
        public List<PermissionMch> PermissionMchList { get; set; }

        [JsonProperty("permission_shop_list")]
        public List<PermissionShop> PermissionShopList { get; set; }

        /// <summary>
        /// Details and both permission lists start empty, but PermissionMchIds and
        /// PermissionShopIds stay null until set.
        /// </summary>
        public MarketMissionResult()
        {
            Details = new List<MarketMissionDetailResult>();

            PermissionMchList = new List<PermissionMch>();

            PermissionShopList = new List<PermissionShop>();
        }
    }

    /// <summary>
    /// Id and name pair for one permitted mch.
    /// </summary>
    [JsonObject]
    public class PermissionMch
    {
        [JsonProperty("mch_id")]
        public long MchId { get; set; }

        [JsonProperty("mch_name")]
        public string MchName { get; set; }
    }

    [JsonObject]
    public class PermissionShop
    {
        [JsonProperty("shop_id")]
        public long ShopId { get; set; }

        [JsonProperty("shop_name")]
        public string ShopName { get; set; }
    }
}
