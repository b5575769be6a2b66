/*
 * Voucher release definition. It holds ownership ids from head company down to channel, a name,
 * counts, a face value, an order amount, release and usage windows, a self-activation day count, a
 * description, a status, a creation time and a face value type. Status and voucher type are enums
 * that Newtonsoft.Json writes as numbers by default. Every date is a non-nullable DateTime that
 * reads as DateTime.MinValue when absent. Nothing here relates the fixed usage dates to
 * ValidityDays, or keeps the award count within the total.
 */
using Newtonsoft.Json;
using System;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    [JsonObject()]
    public class VoucherReleaseTemplate
    {
        /// <summary>
        /// Id is the release's own key; VoucherAwardTemplate, VoucherCommodityTemplate and
        /// VoucherSalesmanTemplate each carry a voucher_id key of the same long type.
        /// </summary>
        [JsonProperty("id")]
        public long Id { set; get; }
        /// <summary>
        /// 总公司Id
        /// </summary>
        [JsonProperty("head_c_id")]
        public long HeadCId { set; get; }
        /// <summary>
        /// 分公司Id
        /// </summary>
        [JsonProperty("branch_c_id")]
        public long BranchCId { set; get; }
        /// <summary>
        /// 代理商Id
        /// </summary>
        [JsonProperty("agency_id")]
        public long AgencyId { set; get; }
        /// <summary>
        /// 渠道商Id
        /// </summary>
        [JsonProperty("channel_id")]
        public long ChannelId { set; get; }
        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { set; get; }
        /// <summary>
        /// 总数量
        /// </summary>
        [JsonProperty("total_count")]
        public int TotalCount { set; get; }

        /// <summary>
        /// AwardCount is stored as given beside TotalCount and defaults to zero when its key is
        /// absent.
        /// </summary>
        [JsonProperty("award_count")]
        public int AwardCount { set; get; }
        /// <summary>
        /// 面值
        /// </summary>
        [JsonProperty("value")]
        public decimal Value { set; get; }
        /// <summary>
        /// 订单金额
        /// </summary>
        [JsonProperty("order_amount")]
        public decimal OrderAmount { set; get; }
        /// <summary>
        /// 发行开始日期
        /// </summary>
        [JsonProperty("release_start")]
        public DateTime ReleaseStart { set; get; }
        /// <summary>
        /// 发行结束日期
        /// </summary>
        [JsonProperty("release_end")]
        public DateTime ReleaseEnd { set; get; }
        /// <summary>
        /// 使用开始日期
        /// </summary>
        [JsonProperty("usage_start")]
        public DateTime UsageStart { set; get; }
        /// <summary>
        /// 使用结束日期
        /// </summary>
        [JsonProperty("usage_end")]
        public DateTime UsageEnd { set; get; }
        /// <summary>
        /// 自激活有效期天数
        /// </summary>
        [JsonProperty("validity_days")]
        public int ValidityDays { set; get; }
        /// <summary>
        /// 说明
        /// </summary>
        [JsonProperty("description")]
        public string Description { set; get; }
        /// <summary>
        /// 状态
        /// </summary>
        [JsonProperty("status")]
        public VoucherReleaseStatus Status { set; get; }
        /// <summary>
        /// 创建日期
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { set; get; }
        /// <summary>
        /// 面值类型
        /// </summary>
        [JsonProperty("voucher_type")]
        public VoucherType VoucherType { set; get; }
    }
}
