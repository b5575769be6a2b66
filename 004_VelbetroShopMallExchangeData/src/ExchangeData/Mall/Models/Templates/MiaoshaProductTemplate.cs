using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
    public class MiaoshaProductTemplate
	{
		[JsonProperty("id")]
		public long Id { set; get; }


		/// <summary>
		/// 渠道Id
		/// </summary>
		[JsonProperty("channel_id")]
		public long ChannelId { set; get; }


		/// <summary>
		/// 秒杀大厅Id
		/// </summary>
		[JsonProperty("promotion_id")]
		public long PromotionId { set; get; }


		/// <summary>
		/// 活动商品Id
		/// </summary>
		[JsonProperty("product_id")]
		public long ProductId { set; get; }


		/// <summary>
		/// SKUId
		/// </summary>
		[JsonProperty("sku_id")]
		public long SkuId { set; get; }


		/// <summary>
		/// 秒杀售价
		/// </summary>
		[JsonProperty("price")]
		public decimal Price { set; get; }


		/// <summary>
		/// 总数量
		/// </summary>
		[JsonProperty("total_quantity")]
		public int TotalQuantity { set; get; }


		/// <summary>
		/// 剩余数量
		/// </summary>
		[JsonProperty("remain_quantity")]
		public int RemainQuantity { set; get; }


		/// <summary>
		/// 每人限制数量
		/// </summary>
		[JsonProperty("limit_per_customer")]
		public int LimitPerCustomer { set; get; }


		/// <summary>
		/// 排序
		/// </summary>
		[JsonProperty("sort_order")]
		public int SortOrder { set; get; }


		[JsonProperty("is_del")]
		public bool IsDel { set; get; }

	}
}
