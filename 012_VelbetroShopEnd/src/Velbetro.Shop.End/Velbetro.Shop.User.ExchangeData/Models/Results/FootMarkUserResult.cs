using Newtonsoft.Json;

namespace Velbetro.Shop.User.ExchangeData.Models.Results
{
    [JsonObject]
    public class FootMarkUserResult
    {
        /// <summary>
        /// 成交人数
        /// </summary>
        public int BoughtUsers { get; set; }

        /// <summary>
        /// 浏览人数
        /// </summary>
        public int ViewCount { get; set; }

        /// <summary>
        /// 关注顾客数
        /// </summary>
        public int Customers { get; set; }
    }
}
