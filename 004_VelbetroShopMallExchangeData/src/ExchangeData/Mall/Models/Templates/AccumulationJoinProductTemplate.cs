/*
 * Links one product and its SKU to a cumulative gift activity for JSON exchange, using snake_case
 * property keys.
 */
using Newtonsoft.Json;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
	/// <summary>
	/// 累计赠送参加活动产品表实体类
	/// </summary>
	[JsonObject]

	public class AccumulationJoinProductTemplate
	{
		[JsonProperty("id")]
		public long Id { set; get; }


		/// <summary>
		/// 累计赠送活动Id
		/// </summary>
		[JsonProperty("accumulation_id")]
		public long AccumulationId { set; get; }


		/// <summary>
		/// 商品Id
		/// </summary>
		[JsonProperty("product_id")]
		public long ProductId { set; get; }


		/// <summary>
		/// SKU that takes part in the activity, carried under the sku_id key.
		/// </summary>
		[JsonProperty("sku_id")]
		public long SkuId { set; get; }

	}
}
