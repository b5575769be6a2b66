using Newtonsoft.Json;
using System;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
	/// <summary>
	/// 累计赠送记录表实体类
	/// </summary>
	[JsonObject]

	public class AccumulationGiftRecordTemplate
	{
		[JsonProperty("id")]
		public long Id { set; get; }


		/// <summary>
		/// 累计赠送活动Id
		/// </summary>
		[JsonProperty("accumulation_id")]
		public long AccumulationId { set; get; }


		/// <summary>
		/// 外部Id 累计活动累计Id
		/// </summary>
		[JsonProperty("foreign_id")]
		public long ForeignId { set; get; }


		/// <summary>
		/// 客户Id
		/// </summary>
		[JsonProperty("customer_id")]
		public long CustomerId { set; get; }


		[JsonProperty("sku_id")]
		public long SkuId { set; get; }


		/// <summary>
		/// 赠送时间
		/// </summary>
		[JsonProperty("time")]
		public DateTime Time { set; get; }


		/// <summary>
		/// 赠送类型
		/// </summary>
		[JsonProperty("gift_type")]
		public EAccumulationGiftType GiftType { set; get; }


		/// <summary>
		/// 赠送数量
		/// </summary>
		[JsonProperty("count")]
		public decimal Count { set; get; }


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


		/// <summary>
		/// 是否领取
		/// </summary>
		[JsonProperty("status")]
		public EAccumulationGiftStatus Status { set; get; }

	}
}
