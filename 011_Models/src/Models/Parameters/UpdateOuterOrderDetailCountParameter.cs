/*
 * One detail line of an UpdateOuterOrderCountParameter. OrderId holds the outer order detail id;
 * the line also carries product code, warehouse, product count, delivery volume and final unit
 * price.
 */
namespace Velbetro.Shop.Transportation.ExchangeData.Models.Parameters
{
    public class UpdateOuterOrderDetailCountParameter
    {
        /// <summary>
        /// 出库订单详情ID
        /// </summary>
        public long OrderId { get; set; }
        public string ProductCode { get; set; }
        public long WarehouseId { get; set; }
        /// <summary>
        /// 产品数量
        /// </summary>
        public int ProductCount { get; set; }
        /// <summary>
        /// 配送量(m³)
        /// </summary>
        public double DeliveryCount { get; set; }
        /// <summary>
        /// 单品最终价
        /// </summary>
        public decimal FinalPrice { get; set; }

    }
}
