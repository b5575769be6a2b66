/*
 * A JSON-mapped sale-state record for one channel: a status code and the times the item went on
 * and off sale.
 */
using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    /// <summary>
    /// Status is a plain int, not an enum, so no code here limits its range. Both dates are
    /// non-nullable and default to DateTime.MinValue when absent.
    /// </summary>
    [JsonObject]
    public class ProductStatusesInSaleTemplate
    {
        /// <summary>
        /// 报价单id
        /// </summary>
        [JsonProperty("channel_id")]
        public long ChannelId { get; set; }


        /// <summary>
        /// 当前状况
        /// </summary>
        [JsonProperty("status")]
        public int Status { get; set; }


        /// <summary>
        /// 上架时间
        /// </summary>
        [JsonProperty("insales_datetime")]
        public DateTime InsalesDatetime { get; set; }

        /// <summary>
        /// 下架时间
        /// </summary>
        [JsonProperty("haltsales_datetime")]
        public DateTime HaltsalesDatetime { get; set; }
    }
}
