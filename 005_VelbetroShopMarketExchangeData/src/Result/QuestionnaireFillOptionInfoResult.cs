/*
 * One filled option enriched with the mch, shop and time of the fill, the option's name and type,
 * display names, and images.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Market.ExchangeData.Enums;
using Velbetro.Shop.Market.ExchangeData.Models.Templates;

namespace Velbetro.Shop.Market.ExchangeData.Models.Results
{
    [JsonObject]
    public class QuestionnaireFillOptionInfoResult : QuestionnaireFillOptionTemplate
    {
        [JsonProperty("mch_id")]
        public long MchId { get; set; }

        [JsonProperty("shop_id")]
        public long ShopId { get; set; }

        [JsonProperty("time")]
        public System.DateTime Time { get; set; }

        [JsonProperty("option_name")]
        public string OptionName { get; set; }

        [JsonProperty("option_type")]
        public EQuestionnaireOptionType OptionType { get; set; }

        [JsonProperty("mch_name")]
        public string MchName { get; set; }

        [JsonProperty("shop_name")]
        public string ShopName { get; set; }

        /// <summary>
        /// Each image is a Tuple&lt;long, string, string&gt;, which Json.NET writes as an object
        /// with Item1, Item2 and Item3 keys. The list is null until set.
        /// </summary>
        [JsonProperty("img_tuples")]
        public System.Collections.Generic.List<System.Tuple<long, string, string>> ImgTuples { get; set; }
    }
}
