using System;
using Newtonsoft.Json;

namespace Velbetro.Shop.Analysis.ExchangeData.Models.Templates
{
    /// <summary>
    /// 业务员当月数据汇总
    /// </summary>
    [JsonObject]
    public class SalesmanMonthTemplate
    {
        /// <summary>
        /// 编号
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }
        /// <summary>
        /// 经销商编号
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { get; set; }
        /// <summary>
        /// 业务员编号
        /// </summary>
        [JsonProperty("salesman_id")]
        public long SalesmanId { get; set; }
        /// <summary>
        /// 创建订单店铺数量
        /// 业务员当月所有完成交易和取消交易的订单中出现过的客户总数量
        /// </summary>
        [JsonProperty("create_trade_shops")]
        public int CreateTradeShops { get; set; }
        /// <summary>
        /// 已完成订单店铺数量
        /// 本月，业务员当月所有完成交易的订单中出现过的客户总数量
        /// </summary>
        [JsonProperty("completed_trade_shops")]
        public int CompletedTradeShops { get; set; }
        /// <summary>
        /// 客户总数量 
        /// 业务员创建的所有状态正常的客户
        /// </summary>
        [JsonProperty("total_shops")]
        public int TotalShops { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("created")]
        public DateTime Created { get; set; }
    }
}
