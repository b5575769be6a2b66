using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Templates
{
    /// <summary>
    /// Logistics evaluation of one trade. ServiceScore is a bare int, and no range is enforced
    /// here. Imgs holds the photo id list as one string that this type never splits. HeadCId,
    /// BranchCId and AgencyId give head office, branch and service-station ownership. An absent id
    /// reads as 0, which cannot be told apart from a 0 that was sent.
    /// </summary>
    [JsonObject]
    public class EvaluationTemplate
    {
        /// <summary>
        /// id
        /// </summary>
        [JsonProperty("id")]
        public long Id { set; get; }

        /// <summary>
        /// 归属总部
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { set; get; }

        /// <summary>
        /// 归属分公司
        /// </summary>
        [JsonProperty("branch_c_id")]
        public long BranchCId { set; get; }

        /// <summary>
        /// 归属服务站
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { set; get; }

        /// <summary>
        /// 订单编号
        /// </summary>
        [JsonProperty("trade_id")]
        public long TradeId { set; get; }

        /// <summary>
        /// 客户
        /// </summary>
        [JsonProperty("customer_id")]
        public long CustomerId { set; get; }

        /// <summary>
        /// 配送方
        /// </summary>
        [JsonProperty("delivery_id")]
        public long DeliveryId { set; get; }

        /// <summary>
        /// 服务评分
        /// </summary>
        [JsonProperty("service_score")]
        public int ServiceScore { set; get; }

        /// <summary>
        /// 评价内容
        /// </summary>
        [JsonProperty("description")]
        public string Description { set; get; }

        /// <summary>
        /// 配送照片id列表
        /// </summary>
        [JsonProperty("imgs")]
        public string Imgs { set; get; }

        /// <summary>
        /// 备注信息
        /// </summary>
        [JsonProperty("remark")]
        public string Remark { set; get; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { set; get; }

    }
}
