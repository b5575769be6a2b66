using Newtonsoft.Json;
using System;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
	/// <summary>
	/// 累计赠送活动表实体类
	/// </summary>
	[JsonObject]

	public class AccumulationTemplate
	{
		[JsonProperty("id")]
		public long Id { set; get; }


		[JsonProperty("head_c_id")]
		public long HeadCId { set; get; }


		[JsonProperty("agency_id")]
		public long AgencyId { set; get; }


		[JsonProperty("channel_id")]
		public long ChannelId { set; get; }


		/// <summary>
		/// 活动类型
		/// </summary>
		[JsonProperty("type")]
		public EAccumulationType Type { set; get; }


		/// <summary>
		/// 活动名称
		/// </summary>
		[JsonProperty("name")]
		public string Name { set; get; }


		/// <summary>
		/// 活动说明
		/// </summary>
		[JsonProperty("explain")]
		public string Explain { set; get; }


		/// <summary>
		/// 创建时间
		/// </summary>
		[JsonProperty("created")]
		public DateTime Created { set; get; }


		/// <summary>
		/// 活动开始时间
		/// </summary>
		[JsonProperty("start_date")]
		public DateTime StartDate { set; get; }


		/// <summary>
		/// 活动结束时间
		/// </summary>
		[JsonProperty("end_date")]
		public DateTime EndDate { set; get; }


		/// <summary>
		/// 结算周期
		/// </summary>
		[JsonProperty("cycle")]
		public int Cycle { set; get; }


		/// <summary>
		/// 是否启用
		/// </summary>
		[JsonProperty("status")]
		public EAccumulationStatus Status { set; get; }


		/// <summary>
		/// 备注
		/// </summary>
		[JsonProperty("memo")]
		public string Memo { set; get; }

	}
}
