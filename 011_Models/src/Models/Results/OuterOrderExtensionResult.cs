/*
 * Flat row combining a trade order line with its delivery data. It holds product and SKU identity,
 * price fields, promotion detail ids, credits, counts, and the transportation order and detail it
 * ships through.
 */
namespace Velbetro.Shop.Transportation.ExchangeData.Models.Results
{
    public class OuterOrderExtensionResult
    {

		/// <summary>
		/// 订单ID
		/// </summary>
		public long TradeOrderId { get; set; }

		/// <summary>
		/// 订单ID
		/// </summary>
		public long TradeId { get; set; }

		public long ProductId { get; set; }

		public long SkuId { get; set; }

		/// <summary>
		/// 产品名称
		/// </summary>
		public string ProductName { get; set; }

		public string SkuName { get; set; }

		public string ProductCode { get; set; }

		public string ProductSelfCode { get; set; }

		public decimal SkuPrice { get; set; }

		public int UsedCredits { get; set; }

		public int GotCredits { get; set; }

		/// <summary>
		/// These are three promotion detail ids, one each for full-cut, discount and gift
		/// promotions.
		/// </summary>
		public long FullcutPromdetailId { get; set; }

		public long DiscountPromdetailId { get; set; }

		public long GiftPromdetailId { get; set; }

		public decimal RebateDiscountPrice { get; set; }

		/// <summary>
		/// 满减数值
		/// </summary>
		public decimal FullcutDiscountPrice { get; set; }

		/// <summary>
		/// FinalPrice belongs to the trade order line; FinalPriceDO further down is a separate
		/// field.
		/// </summary>
		public decimal FinalPrice { get; set; }

		public decimal PurchasePrice { get; set; }

		public decimal PayablePrice { get; set; }

		/// <summary>
		/// The three TradeOrder-suffixed counts are whole numbers for the order line; compare
		/// DeliveryCountDO below.
		/// </summary>
		public int ProductCountTradeOrder { get; set; }

		public int DeliveryCountTradeOrder { get; set; }

		public int PayableCountTradeOrder { get; set; }

		/// <summary>
		/// ProductImg is stored as an int, not as an image URL string.
		/// </summary>
		public int ProductImg { get; set; }

		public long PId { get; set; }

		public long MiaoshaDetailId { get; set; }

		public decimal MiaoshaPrice { get; set; }

		public int DeliveryCountDO { get; set; }

		public decimal FinalPriceDO { get; set; }

		/// <summary>
		/// These two ids link the row to its transportation order and outer order detail.
		/// </summary>
		public long TransportationOrderId { get; set; }

		public long OuterOrderDetailsId { get; set; }

		/// <summary>
		/// The status is a raw int here rather than an enum type.
		/// </summary>
		public int DeliveryOrderStatus { get; set; }

    }
}
