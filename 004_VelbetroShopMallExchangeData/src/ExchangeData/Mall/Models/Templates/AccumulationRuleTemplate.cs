/*
 * Holds one rule of a cumulative gift activity: the accumulated delivery amount to reach, the gift
 * type and the gift count, serialized with Json.NET under snake_case keys.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
	/// <summary>
	/// 累计赠送规则表实体类
	/// </summary>
	[JsonObject]

	public class AccumulationRuleTemplate
	{
		[JsonProperty("id")]
		public long Id { set; get; }


		/// <summary>
		/// 累计赠送活动Id
		/// </summary>
		[JsonProperty("accumulation_id")]
		public long AccumulationId { set; get; }


		/// <summary>
		/// SKU tied to this rule, carried under the sku_id key.
		/// </summary>
		[JsonProperty("sku_id")]
		public long SkuId { set; get; }


		/// <summary>
		/// 累计交货金额
		/// </summary>
		[JsonProperty("limit_money")]
		public decimal LimitMoney { set; get; }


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

	}
}
