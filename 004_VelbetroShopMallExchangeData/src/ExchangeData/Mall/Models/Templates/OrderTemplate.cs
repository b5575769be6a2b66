using Newtonsoft.Json;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
	/// <summary>
	/// 订单商品详情表实体类
	/// </summary>
	[JsonObject]

	public class OrderTemplate
	{
		[JsonProperty("id")]
		public long Id { set; get; }


		/// <summary>
		/// 订单Id
		/// </summary>
		[JsonProperty("trade_id")]
		public long TradeId { set; get; }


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
		/// 商品编号（本行业自有编码, 品牌编码）
		/// </summary>
		[JsonProperty("product_code")]
		public string ProductCode { set; get; }


		/// <summary>
		/// 商品国际标准码
		/// </summary>
		[JsonProperty("product_self_code")]
		public string ProductSelfCode { set; get; }


		/// <summary>
		/// 商品SKU价格
		/// </summary>
		[JsonProperty("sku_price")]
		public decimal SkuPrice { set; get; }


		/// <summary>
		/// 使用的积分数
		/// </summary>
		[JsonProperty("used_credits")]
		public int UsedCredits { set; get; }


		/// <summary>
		/// 获得的积分数
		/// </summary>
		[JsonProperty("got_credits")]
		public int GotCredits { set; get; }


		/// <summary>
		/// 满减活动详情Id
		/// </summary>
		[JsonProperty("fullcut_promdetail_id")]
		public long FullCutPromDetailId { set; get; }


		/// <summary>
		/// 折扣活动详情Id
		/// </summary>
		[JsonProperty("discount_promdetail_id")]
		public long DiscountPromDetailId { set; get; }


		/// <summary>
		/// 赠品活动详情Id
		/// </summary>
		[JsonProperty("gift_promdetail_id")]
		public long GiftsPromId { set; get; }


		/// <summary>
		/// 返利抵扣金额
		/// </summary>
		[JsonProperty("rebate_discount_price")]
		public decimal RebateDiscountPrice { set; get; }


		/// <summary>
		/// 满减抵扣金额
		/// </summary>
		[JsonProperty("fullcut_discount_price")]
		public decimal FullcutDiscountPrice { set; get; }


		/// <summary>
		/// 该商品优惠后的金额
		/// </summary>
		[JsonProperty("final_price")]
		public decimal FinalPrice { set; get; }


		/// <summary>
		/// 进场价或采购价
		/// </summary>
		[JsonProperty("purchase_price")]
		public decimal PurchasePrice { set; get; }


        /// <summary>
        /// 应付金额
        /// </summary>
        [JsonProperty("payable_price")]
        public decimal PayablePrice { set; get; }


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


		/// <summary>
		/// 往来账应付数量
		/// </summary>
		[JsonProperty("payable_count")]
		public int PayableCount { set; get; }


		/// <summary>
		/// 商品主图
		/// </summary>
		[JsonProperty("product_img")]
		public long ProductImg { set; get; }


		/// <summary>
		/// 活动分类ID
		/// </summary>
		[JsonProperty("pid")]
		public long Pid { set; get; }


		/// <summary>
		/// 秒杀活动详情Id
		/// </summary>
		[JsonProperty("miaosha_detail_id")]
		public long MiaoShaDetailId { set; get; }


		/// <summary>
		/// 秒杀售价
		/// </summary>
		[JsonProperty("miaosha_price")]
		public decimal MiaoShaPrice { set; get; }


		/// <summary>
		/// 折扣后金额（其他活动完成后的价格）
		/// </summary>
		[JsonProperty("after_discount_price")]
		public decimal AfterDiscountPrice { set; get; }

	}
}
