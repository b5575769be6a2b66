using Newtonsoft.Json;
using ValleLia;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Parameters
{
    /// <summary>
    /// A page of the vouchers the customer received: by status, or those usable for a trade.
    /// </summary>
    public class VoucherAwardQuery : PageSort
    {
        [JsonProperty("status")]
        public EVoucherAwardStatus Status { get; set; }

        /// <summary>
        /// 是否获取使用类型
        /// </summary>
        [JsonProperty("get_use_type")]
        public bool GetUseType { get; set; }

        /// <summary>
        /// 订单金额
        /// </summary>
        [JsonProperty("order_amount")]
        public decimal OrderAmount { get; set; }

        [JsonProperty("trade_id")]
        public long TradeId { get; set; }

        [JsonProperty("is_switch_agency")]
        public bool IsSwitchAgency { get; set; }
    }
}
