using ValleLia;
using Velbetro.Shop.Transportation.ExchangeData.Enums;

namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters
{
    public class OuterOrderDetailQuery:PageSort
    {
        public long TransportationOrderId { get; set; }
        public long OuterOrderId { get; set; }

        /// <summary>
		/// 订单ID
		/// </summary>
		public long OrderId { get; set; }

		/// <summary>
		/// 仓库ID
		/// </summary>
		public long WarehouseId { get; set; }

		/// <summary>
		/// 运输状态
		/// (1)待调度 (2)配送中 (3)已完成 (4)已送达 (5)已关闭 (6)执行异常
		/// 对应枚举类 EOuterOrderDetailDeliveryStatus
		/// </summary>
		public EOuterOrderDetailDeliveryStatus TransportationStatus { get; set; }

		/// <summary>
		/// 产品名称
		/// </summary>
		public string ProductName { get; set; }

		/// <summary>
		/// 产品编码
		/// </summary>
		public string ProductCode { get; set; }

		/// <summary>
		/// 产品内码
		/// </summary>
		public string BarCode { get; set; }

		/// <summary>
		/// 规则sku名称
		/// </summary>
		public string SkuName { get; set; }
    }
}
