/*
 * Describes a named price plan for one product, which fixes a price between a start date and an
 * end date and keeps audit fields for who created and last updated the plan.
 */
using Newtonsoft.Json;
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
	/// <summary>
	/// 劵品定价表实体类
	/// </summary>
	[JsonObject]

	public class CategoryProductPricingTemplate
	{
		[JsonProperty("id")]
		public long Id { set; get; }


		/// <summary>
		/// 配置方案名称(标识作用)
		/// </summary>
		[JsonProperty("name")]
		public string Name { set; get; }


        /// <summary>
        /// 开始日期
        /// </summary>
        [JsonProperty("start_date")]
        public DateTime StartDate { get; set; }


        /// <summary>
        /// 结束日期
        /// </summary>
        [JsonProperty("end_date")]
        public DateTime EndDate { get; set; }


        /// <summary>
        /// 定价
        /// </summary>
        [JsonProperty("price")]
        public decimal Price { set; get; }


		/// <summary>
		/// 产品Id
		/// </summary>
		[JsonProperty("product_id")]
		public long ProductId { set; get; }


		/// <summary>
		/// Audit fields for who created the plan, stored as free text, and when it was created.
		/// </summary>
		[JsonProperty("created_by")]
		public string CreatedBy { set; get; }


		[JsonProperty("created")]
		public DateTime Created { set; get; }


		/// <summary>
		/// Who last edited the plan and when, paired in the same way as the created fields.
		/// </summary>
		[JsonProperty("updated_by")]
		public string UpdatedBy { set; get; }


		[JsonProperty("updated")]
		public DateTime Updated { set; get; }


		/// <summary>
		/// 备注
		/// </summary>
		[JsonProperty("note")]
		public string Note { set; get; }

	}
}
