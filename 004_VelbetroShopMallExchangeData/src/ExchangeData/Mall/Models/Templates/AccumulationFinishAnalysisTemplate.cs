using Newtonsoft.Json;
using System;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
	/// <summary>
	/// 累计活动完成情况统计实体类
	/// </summary>
	[JsonObject]

	public class AccumulationFinishAnalysisTemplate
	{
		[JsonProperty("id")]
		public long Id { set; get; }


		/// <summary>
		/// 客户Id
		/// </summary>
		[JsonProperty("customer_id")]
		public long CustomerId { set; get; }


		/// <summary>
		/// 赠送记录Id
		/// </summary>
		[JsonProperty("gift_trade_id")]
		public long GiftTradeId { set; get; }


		/// <summary>
		/// 累计赠送活动Id
		/// </summary>
		[JsonProperty("accumulation_id")]
		public long AccumulationId { set; get; }


		/// <summary>
		/// 累计起始时间
		/// </summary>
		[JsonProperty("accumulation_start_time")]
		public DateTime AccumulationStartTime { set; get; }


		/// <summary>
		/// 累计结束时间
		/// </summary>
		[JsonProperty("accumulation_end_time")]
		public DateTime AccumulationEndTime { set; get; }


		/// <summary>
		/// 累计金额
		/// </summary>
		[JsonProperty("accumulation_price")]
		public decimal AccumulationPrice { set; get; }


		/// <summary>
		/// 待付金额
		/// </summary>
		[JsonProperty("wait_pay_price")]
		public decimal WaitPayPrice { set; get; }


		/// <summary>
		/// 活动完成赠送时间
		/// </summary>
		[JsonProperty("gift_time")]
		public DateTime GiftTime { set; get; }


		/// <summary>
		/// 活动完成赠送金额
		/// </summary>
		[JsonProperty("finish_price")]
		public decimal FinishPrice { set; get; }


		/// <summary>
		/// 客户名称
		/// </summary>
		[JsonProperty("customer_name")]
		public string CustomerName { set; get; }


		/// <summary>
		/// 客户手机号
		/// </summary>
		[JsonProperty("customer_phone")]
		public string CustomerPhone { set; get; }

	}
}
