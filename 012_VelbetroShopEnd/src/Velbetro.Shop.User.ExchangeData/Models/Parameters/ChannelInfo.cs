using Newtonsoft.Json;
using Velbetro.Shop.User.ExchangeData.Models.Templates;

namespace Velbetro.Shop.User.ExchangeData.Models.Parameters
{
    /// <summary>
    /// 渠道版本实体
    /// </summary>
    [JsonObject]
    public class ChannelInfo : ChannelTemplate
    {
        /// <summary>
        /// 关联定价渠道Id
        /// </summary>
        [JsonProperty("pricing_channel_id")]
        public long PricingChannelId { get; set; }
        /// <summary>
        /// 定价渠道的定价调整百分比
        /// </summary>
        [JsonProperty("pricing_adjust_percent")]
        public int PricingAdjustPercent { get; set; }
    }
}
