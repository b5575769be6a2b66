/*
 * Extends the old shelf template with its list of shelf data entries and a banner image URL.
 */
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using Newtonsoft.Json;
    using Templates;

    /// <summary>
    /// ShelfDataModels has no initialiser, so it stays null until it is assigned or read from JSON.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ShelfInfoResult : OldShelfTemplate
    {
        /// <summary>
        /// 货架商品集
        /// </summary>
        [JsonProperty("shelf_data_models")]
        public List<ShelfDataResult> ShelfDataModels { get; set; }

        /// <summary>
        /// banner图
        /// </summary>
        [JsonProperty("banner_url")]
        public string BannerUrl { get; set; }
    }
}
