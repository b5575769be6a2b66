/*
 * Holds one complaint record for JSON exchange through Newtonsoft.Json, with each property bound
 * to a snake_case key by JsonProperty, so the wire names stay fixed even if a C# name changes. The
 * record links the owning headquarters, branch, agency, customer, delivery party and an evaluation
 * by long ids. It tracks coordination through an ECoordinateComplainProgress value and a free-text
 * memo, and stores the problem goods in Items as a single string.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Transportation.ExchangeData.Enums;
using System;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Templates
{
    /// <summary>
    /// Keys missing from incoming JSON leave defaults: 0 for the ids, null for Items and the memo,
    /// and DateTime.MinValue for CreateTime. CoordinateMome reads and writes the key
    /// coordinate_memo, so the property name and the key differ.
    /// </summary>
    [JsonObject]
    public class ComplainTemplate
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
        /// 物流评价
        /// </summary>
        [JsonProperty("evaluation_id")]
        public long EvaluationId { set; get; }

        /// <summary>
        /// 问题商品清单
        /// </summary>
        [JsonProperty("items")]
        public string Items { set; get; }

        /// <summary>
        /// 协调进程
        /// </summary>
        [JsonProperty("coordinate_progress")]
        public ECoordinateComplainProgress CoordinateProgress { set; get; }

        /// <summary>
        /// 协调备注
        /// </summary>
        [JsonProperty("coordinate_memo")]
        public string CoordinateMome { set; get; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("create_time")]
        public DateTime CreateTime { set; get; }

    }
}
