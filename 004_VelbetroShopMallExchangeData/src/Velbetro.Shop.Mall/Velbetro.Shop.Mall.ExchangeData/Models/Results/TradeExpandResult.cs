/*
 * Adds two delivery memo photo URLs to the trade extension template fields.
 */
namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    using Templates;
    using Newtonsoft.Json;

    /// <summary>
    /// TradeResult's constructor creates one of these, so a newly built trade has a non-null
    /// extension.
    /// </summary>
    public class TradeExpandResult:TradeExpandTemplate
    {
        /// <summary>
        /// 配送备注照片1
        /// </summary>
        [JsonProperty("deliver_memo_f_img_url")]
        public string DeliverMemoFImgUrl { get; set; }

        /// <summary>
        /// 配送备注照片2
        /// </summary>
        [JsonProperty("deliver_memo_s_img_url")]
        public string DeliverMemoSImgUrl { get; set; }
    }
}
