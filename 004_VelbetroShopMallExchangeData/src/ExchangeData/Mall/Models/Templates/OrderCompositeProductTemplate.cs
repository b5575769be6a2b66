using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
	/// <summary>
	/// 订单组合商品详情表实体类
	/// </summary>
	[JsonObject]

	public class OrderCompositeProductTemplate
	{
		[JsonProperty("id")]
		public long Id { set; get; }


		/// <summary>
		/// 订单Id
		/// </summary>
		[JsonProperty("order_id")]
		public long OrderId { set; get; }


		/// <summary>
		/// 商品Id
		/// </summary>
		[JsonProperty("product_id")]
		public long ProductId { set; get; }


		/// <summary>
		/// SKUId
		/// </summary>
		[JsonProperty("sku_id")]
		public long SkuId { set; get; }


		/// <summary>
		/// 商品名称 快照信息
		/// </summary>
		[JsonProperty("product_name")]
		public string ProductName { set; get; }


		/// <summary>
		/// SKU名称 快照信息
		/// </summary>
		[JsonProperty("sku_name")]
		public string SkuName { set; get; }


		/// <summary>
		/// 商品数量
		/// </summary>
		[JsonProperty("product_count")]
		public int ProductCount { set; get; }


		/// <summary>
		/// 已发货的商品数量
		/// </summary>
		[JsonProperty("delivery_count")]
		public double DeliveryCount { set; get; }

	}
}
