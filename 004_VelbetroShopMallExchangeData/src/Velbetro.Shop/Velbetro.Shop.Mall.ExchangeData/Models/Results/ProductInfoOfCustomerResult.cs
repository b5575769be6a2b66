/*
 * Combines history purchase counts with SKU details, each SKU carrying its own pricing, selling
 * settings and promotions through SkuInfoResult.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    /// <summary>
    /// 客户端获取商品详细的返回类型
    /// </summary>
    [JsonObject]
    public class ProductInfoOfCustomerResult
    {
        /// <summary>
        /// Each entry is a HistoryBuyCountResult, serialized under history_buy_count_list.
        /// </summary>
        [JsonProperty("history_buy_count_list")]
        public List<HistoryBuyCountResult> HistoryBuyCountList { get; set; }

        /// <summary>
       /// SKU信息
       /// </summary>
        [JsonProperty("sku_infos")]
        public List<SkuInfoResult> SkuInfos { get; set; }
    }
}
