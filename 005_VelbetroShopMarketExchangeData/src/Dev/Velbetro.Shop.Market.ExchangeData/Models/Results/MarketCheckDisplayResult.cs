/*
 * Extends the market display-check template with fields that a check result shows: shop, staff and
 * shelf names, data status, and image addresses. The names and the status use the snake_case JSON
 * keys given in their attributes. The image list has no JsonProperty attribute, so by default
 * Newtonsoft.Json writes it under its own property name.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Velbetro.Shop.Base.Enums;
using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    /// <summary>
    /// 市场检查陈列返回
    /// </summary>
    [JsonObject]
    public class MarketCheckDisplayResult : MarketCheckDisplayTemplate
    {
        /// <summary>
        /// 商店名称
        /// </summary>
        [JsonProperty("shop_name")]
        public string ShopName { get; set; }
        /// <summary>
        /// 店员名称
        /// </summary>
        [JsonProperty("staff_name")]
        public string StaffName { get; set; }
        /// <summary>
        /// 货架名称
        /// </summary>
        [JsonProperty("shelf_name")]
        public string ShelfName { get; set; }
        /// <summary>
        /// 数据状态
        /// </summary>
        [JsonProperty("data_status")]
        public EDataStatus DataStatus { get; set; }
        /// <summary>
        /// 图片地址
        /// </summary>
        public List<string> ImgUrlList { get; set; }
        public MarketCheckDisplayResult()
        {
            // The image list starts empty, so a result with no images gives an empty list rather
            // than null, and URLs can be added without a null check.
            ImgUrlList = new List<string>();
        }
    }
}
