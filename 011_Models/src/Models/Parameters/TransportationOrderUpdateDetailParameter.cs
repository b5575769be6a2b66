namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters
{
    public class TransportationOrderUpdateDetailParameter
    {
		/// <summary>
		/// 运输单ID
		/// </summary>
		public long TransportationOrderId { get; set; }

		/// <summary>
		/// 商品件数差数
		/// </summary>
		public int DifferenceProductCount { get; set; }

		/// <summary>
		/// 配送数量差数
		/// </summary>
		public double DifferenceDeliveryCount { get; set; }

		/// <summary>
		/// SKU单价
		/// </summary>
		public decimal UnitPrice { get; set; }
	}
}
